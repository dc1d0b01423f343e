/*
 * Json.NET counterpart of EnumNameJsonConverter for any enum type: writes member names, reads
 * names case-insensitively or integers, and maps undefined values to -1 instead of failing.
 * Nullable enum types are not matched, since their IsEnum is false.
 */
namespace SmartGanttConfiguration.info;

using Newtonsoft.Json;
using System;

public class NewtonsoftEnumNameJsonConverter : Newtonsoft.Json.JsonConverter
{
    public override bool CanConvert(Type objectType) => objectType.IsEnum;

    public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
    {
        return reader.TokenType switch
        {
            JsonToken.Integer => Enum.IsDefined(objectType, Convert.ToInt32(reader.Value))
                ? Enum.ToObject(objectType, Convert.ToInt32(reader.Value))
                : Enum.ToObject(objectType, -1),
            JsonToken.String =>
                reader.Value is string s && Enum.TryParse(objectType, s, true, out var raw) && Enum.IsDefined(objectType, raw)
                    ? raw
                    : Enum.ToObject(objectType, -1),
            _ => throw new JsonSerializationException($"Invalid JSON token for {objectType.Name}: {reader.TokenType}")
        };
    }

    public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
    {
        // A null value writes a JSON null.
        writer.WriteValue(value?.ToString());
    }
}
