/*
 * Lets System.Text.Json store an enum by member name while still accepting names or numbers on
 * read; EnumNames turns unknown input into the value -1 instead of throwing.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration.info;

public class EnumNameJsonConverter<TEnum> : JsonConverter<TEnum> where TEnum : struct, Enum
{
    public override TEnum Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return reader.TokenType switch
        {
            JsonTokenType.String => EnumNames.Parse<TEnum>(reader.GetString()),
            JsonTokenType.Number => EnumNames.FromNumber<TEnum>(reader.GetInt64()),
            _ => throw new JsonException($"Invalid JSON token for {typeof(TEnum).Name}: {reader.TokenType}")
        };
    }

    public override void Write(Utf8JsonWriter writer, TEnum value, JsonSerializerOptions options)
    {
        // An undefined -1 value has no name, so ToString writes "-1", which Parse reads back as -1
        // again.
        writer.WriteStringValue(value.ToString());
    }
}
