using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Shared helpers for reading line-style enum values stored either as names or as legacy numeric codes.
    /// </summary>
    internal static class DashStyleNames
    {
        /// <summary>
        /// Maps a legacy numeric code to an enum member name; unknown codes give null.
        /// </summary>
        public static string FromLegacyCode(long code)
        {
            switch (code)
            {
                // Codes 100 through 118, 1 and 2 all map to Solid; for example 105 gives "Solid",
                // and 0 gives null.
                case >= 100 and <= 118:
                case 1:
                case 2:
                    return "Solid";
                case 3:
                    return "Dotted";
                case 4:
                    return "Dashed";
                case 5:
                    return "DashDot";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Parses a member name case-insensitively; unknown or missing names give the value -1.
        /// </summary>
        public static TEnum Parse<TEnum>(string name) where TEnum : struct, Enum
        {
            if (name == null || !Enum.TryParse(name, true, out TEnum value) || !Enum.IsDefined(value))
            {
                // Returns the sentinel -1 even when the enum defines no such member, so callers
                // must check for it.
                return (TEnum)Enum.ToObject(typeof(TEnum), -1);
            }

            return value;
        }
    }

    /// <summary>
    /// A System.Text.Json converter for line-style enums that reads either the member name
    /// as a string or a legacy numeric code, and always writes the member name.
    /// </summary>
    public class DashStyleJsonConverter<TEnum> : JsonConverter<TEnum> where TEnum : struct, Enum
    {
        public override TEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            switch (reader.TokenType)
            {
                case JsonTokenType.String:
                    return DashStyleNames.Parse<TEnum>(reader.GetString());
                case JsonTokenType.Number:
                    // Numeric values are accepted only through the legacy code table; an unknown
                    // code gives the -1 sentinel.
                    return DashStyleNames.Parse<TEnum>(DashStyleNames.FromLegacyCode(reader.GetInt64()));
                default:
                    throw new JsonException($"Invalid JSON token for {typeof(TEnum).Name}: {reader.TokenType}");
            }
        }

        public override void Write(Utf8JsonWriter writer, TEnum value, JsonSerializerOptions options)
        {
            // Export always uses the new string format.
            writer.WriteStringValue(value.ToString());
        }
    }

    /// <summary>
    /// Nullable counterpart to DashStyleJsonConverter; JSON null maps to a null value.
    /// </summary>
    public class NullableDashStyleJsonConverter<TEnum> : JsonConverter<TEnum?> where TEnum : struct, Enum
    {
        private static readonly DashStyleJsonConverter<TEnum> Inner = new DashStyleJsonConverter<TEnum>();

        /// <summary>
        /// Needed so that Read is called for JSON null instead of the serializer handling it.
        /// </summary>
        public override bool HandleNull => true;

        public override TEnum? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            return reader.TokenType == JsonTokenType.Null ? null : (TEnum?)Inner.Read(ref reader, typeof(TEnum), options);
        }

        public override void Write(Utf8JsonWriter writer, TEnum? value, JsonSerializerOptions options)
        {
            if (value is { } inner)
            {
                Inner.Write(writer, inner, options);
                return;
            }
            writer.WriteNullValue();
        }
    }

    /// <summary>
    /// Newtonsoft.Json (Json.NET) counterpart to DashStyleJsonConverter for callers still
    /// reading configuration with Newtonsoft.Json rather than System.Text.Json.
    /// </summary>
    public class NewtonsoftDashStyleJsonConverter : Newtonsoft.Json.JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Json.NET routes through the converter even for Nullable<> enum properties,
            // so strip Nullable<> before checking whether the type is enum-like.
            Type t = Nullable.GetUnderlyingType(objectType) ?? objectType;
            return t.IsEnum;
        }

        public override object ReadJson(Newtonsoft.Json.JsonReader reader, Type objectType, object existingValue,
            Newtonsoft.Json.JsonSerializer serializer)
        {
            Type t = Nullable.GetUnderlyingType(objectType) ?? objectType;
            string raw;
            switch (reader.TokenType)
            {
                // Null is accepted only for Nullable<> targets; for a plain enum it falls to the
                // error branch.
                case Newtonsoft.Json.JsonToken.Null when t != objectType:
                    raw = null;
                    break;
                case Newtonsoft.Json.JsonToken.Integer:
                    raw = DashStyleNames.FromLegacyCode(Convert.ToInt64(reader.Value));
                    break;
                case Newtonsoft.Json.JsonToken.String:
                    raw = (string)reader.Value;
                    break;
                default:
                    throw new Newtonsoft.Json.JsonSerializationException($"Invalid JSON token for {t.Name}: {reader.TokenType}");
            }

            if (reader.TokenType == Newtonsoft.Json.JsonToken.Null) return null;
            // A null raw name comes from an unknown legacy code and gives the -1 sentinel.
            return (raw != null && Enum.TryParse(t, raw, true, out var parsed) && Enum.IsDefined(t, parsed!)) ? parsed : Enum.ToObject(t, -1);
        }

        public override void WriteJson(Newtonsoft.Json.JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
        {
            if (value == null) { writer.WriteNull(); return; }
            // Enums are always written by name, matching the System.Text.Json converter.
            writer.WriteValue(value.ToString());
        }
    }
}
