using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// JsonConverter for the LayoutConfigBase hierarchy. Deserializes from JObject,
/// dispatching on the <c>type</c> discriminator field. Wired through
/// <see cref="JsonConverterAttribute"/> on the abstract base.
/// </summary>
public class LayoutConfigBaseConverter : JsonConverter<LayoutConfigBase> {
  /// <summary>
  /// Read, deserialize from a JObject based on its <c>type</c> value.
  /// Remaining fields are populated by the serializer. Throws
  /// <see cref="JsonSerializationException"/> when the discriminator is
  /// missing, empty or unknown.
  /// </summary>
  public override LayoutConfigBase ReadJson(JsonReader reader, Type objectType,
      LayoutConfigBase? existingValue, bool hasExistingValue,
      JsonSerializer serializer) {
    var obj = JObject.Load(reader);
    // The discriminator is read before any instance exists, so the JSON must carry "type" as a
    // non-empty string.
    string? type = obj["type"]?.Value<string>();
    if (string.IsNullOrEmpty(type)) {
      throw new JsonSerializationException(
          $"LayoutConfig discriminator fields are missing or empty. "
          + $"JSON: {obj.ToString()}");
    }
    LayoutConfigBase instance;
    // Only "tabbed" and "flat" are known here. Anything else throws with the offending JSON in the
    // message.
    if (type == "tabbed")
      instance = new TabbedLayoutConfig();
    else if (type == "flat")
      instance = new FlatLayoutConfig();
    else
      throw new JsonSerializationException(
          $"Unknown LayoutConfig variant: {type}. JSON: {obj.ToString()}");
    serializer.Populate(obj.CreateReader(), instance);
    return instance;
  }

  /// <summary>Write, serialize the instance honoring the serializer's NullValueHandling setting.</summary>
  public override void WriteJson(JsonWriter writer, LayoutConfigBase? value,
      JsonSerializer serializer) {
    writer.WriteStartObject();
    foreach (var prop in value.GetType().GetProperties()) {
      var propValue = prop.GetValue(value);
      // Only the serializer-wide NullValueHandling decides here. Per-property null and default
      // handling attributes are not read.
      if (propValue == null && serializer.NullValueHandling == NullValueHandling.Ignore)
        continue;
      var attr = prop.GetCustomAttributes(typeof(JsonPropertyAttribute), true)
          .FirstOrDefault() as JsonPropertyAttribute;
      // An override such as Type has no attribute of its own here. Its JSON name comes from the
      // base property one level up, e.g. "type".
      if (attr == null && prop.GetGetMethod()?.GetBaseDefinition() != prop.GetGetMethod()) {
        var baseProp = prop.DeclaringType?.BaseType?.GetProperty(prop.Name);
        if (baseProp != null)
          attr = baseProp.GetCustomAttributes(typeof(JsonPropertyAttribute), true)
              .FirstOrDefault() as JsonPropertyAttribute;
      }
      var propName = attr?.PropertyName ?? prop.Name;
      writer.WritePropertyName(propName);
      serializer.Serialize(writer, propValue);
    }
    writer.WriteEndObject();
  }
}
