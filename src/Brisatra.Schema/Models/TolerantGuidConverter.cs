using System;
using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Reads a GUID string tolerantly: null, an empty string or a malformed value is Guid.Empty.
    /// Writes the GUID as its string.
    /// </summary>
    public class TolerantGuidConverter : JsonConverter<Guid>
    {
        public override Guid ReadJson(JsonReader reader, Type objectType, Guid existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var text = reader.Value?.ToString();
            // Skip consumes a whole object or array, so such a value also reads as Guid.Empty
            // without leaving the reader inside it.
            reader.Skip();
            return Guid.TryParse(text, out var id) ? id : Guid.Empty;
        }

        public override void WriteJson(JsonWriter writer, Guid value, JsonSerializer serializer)
        {
            writer.WriteValue(value.ToString());
        }
    }
}
