/*
 * Reads and writes System.Drawing.Color for Newtonsoft.Json as an object of R, G, B and A numbers.
 * ReadJson demands a start-object token, then walks property names until the object ends, keeping
 * the four known channels and skipping any other value. A missing channel stays 0 and a missing A
 * stays 255. WriteJson writes all four channels in R, G, B, A order.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;

namespace SmartGanttConfiguration.info
{
    /// <summary>
    /// Newtonsoft.Json counterpart to ColorJsonConverter: Color as an object with R, G, B, A
    /// numbers; A is optional and defaults to 255.
    /// </summary>
    public class NewtonsoftColorJsonConverter : JsonConverter<Color>
    {
        public override Color ReadJson(JsonReader reader, Type objectType, Color existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // A plain string such as "Red" fails here rather than being read as a colour name.
            if (reader.TokenType != JsonToken.StartObject)
            {
                throw new JsonSerializationException("Invalid JSON format for Color.");
            }

            int r = 0, g = 0, b = 0, a = 255;
            // The loop ends on the EndObject token, which is not a PropertyName, so the reader is
            // left at the object's end and any later properties of the parent, such as TargetGrid,
            // are still read.
            while (reader.Read() && reader.TokenType == JsonToken.PropertyName)
            {
                string propertyName = (string)reader.Value;
                // Moves onto the value; for a nested object or array this is its start token,
                // which Skip in the default branch moves past.
                reader.Read();
                switch (propertyName)
                {
                    case "R":
                        // Newtonsoft reports JSON integers as Int64, which Convert.ToInt32
                        // narrows; a value outside 0 to 255 still reaches FromArgb, which throws
                        // ArgumentException.
                        r = Convert.ToInt32(reader.Value);
                        break;
                    case "G":
                        g = Convert.ToInt32(reader.Value);
                        break;
                    case "B":
                        b = Convert.ToInt32(reader.Value);
                        break;
                    case "A":
                        a = Convert.ToInt32(reader.Value);
                        break;
                    default:
                        reader.Skip();
                        break;
                }
            }

            // For {"R":5,"G":6,"B":7} this gives FromArgb(255, 5, 6, 7), an opaque colour.
            return Color.FromArgb(a, r, g, b);
        }

        public override void WriteJson(JsonWriter writer, Color value, JsonSerializer serializer)
        {
            writer.WriteStartObject();
            writer.WritePropertyName("R");
            writer.WriteValue(value.R);
            writer.WritePropertyName("G");
            writer.WriteValue(value.G);
            writer.WritePropertyName("B");
            writer.WriteValue(value.B);
            writer.WritePropertyName("A");
            writer.WriteValue(value.A);
            writer.WriteEndObject();
        }
    }
}
