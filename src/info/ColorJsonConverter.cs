/*
 * Converts System.Drawing.Color to and from a JSON object with numeric R, G, B and A members for
 * System.Text.Json. Read walks the object's properties until its closing brace, and Write always
 * emits all four channels.
 */
using System;
using System.Drawing;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SmartGanttConfiguration.info
{
    public class ColorJsonConverter : JsonConverter<Color>
    {
        public override Color Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            // Any other token, such as a hex string or null, is rejected here.
            if (reader.TokenType != JsonTokenType.StartObject)
            {
                throw new JsonException("Invalid JSON format for Color.");
            }

            // Missing members keep these defaults, so {"R":255} reads as opaque red: A 255, G 0, B
            // 0.
            int r = 0, g = 0, b = 0, a = 255;
            while (reader.Read())
            {
                if (reader.TokenType == JsonTokenType.EndObject)
                {
                    break;
                }

                // After GetString, Read moves to the property's value token.
                string propertyName = reader.GetString();
                reader.Read();

                switch (propertyName)
                {
                    case "R":
                        r = reader.GetInt32();
                        break;
                    case "G":
                        g = reader.GetInt32();
                        break;
                    case "B":
                        b = reader.GetInt32();
                        break;
                    case "A":
                        a = reader.GetInt32();
                        break;
                    default:
                        reader.Skip(); // 정의되지 않은 속성은 건너뜀
                        break;
                }
            }

            // Color.FromArgb throws ArgumentException when any value falls outside 0-255.
            return Color.FromArgb(a, r, g, b);
        }

        public override void Write(Utf8JsonWriter writer, Color value, JsonSerializerOptions options)
        {
            writer.WriteStartObject();
            writer.WriteNumber("R", value.R);
            writer.WriteNumber("G", value.G);
            writer.WriteNumber("B", value.B);
            writer.WriteNumber("A", value.A);
            writer.WriteEndObject();
        }
    }
}
