/*
 * Reads and writes layout items as JSON, picking the concrete subclass from the type and
 * widgetType pair. ReadJson buffers the object, chooses the subclass, then lets the serializer
 * populate its fields. WriteJson writes line breaks as id and type only. For every other item, it
 * walks the public properties by reflection and names each from its JsonProperty attribute.
 */
using System;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// JsonConverter for the LayoutItemBase hierarchy. Deserializes from JObject,
/// dispatching on the <c>type + widgetType</c> discriminator pair. Wired through
/// <see cref="JsonConverterAttribute"/> on the abstract base.
/// </summary>
public class LayoutItemBaseConverter : JsonConverter<LayoutItemBase> {
  /// <summary>
  /// Read, deserialize from a JObject based on its <c>type</c> value
  /// and, when <c>type</c> is <c>"input"</c> or <c>"output"</c>, a matching <c>widgetType</c>.
  /// Remaining fields are populated by the serializer.
  /// </summary>
  public override LayoutItemBase ReadJson(JsonReader reader, Type objectType,
      LayoutItemBase? existingValue, bool hasExistingValue,
      JsonSerializer serializer) {
    // Buffers the whole object so both discriminators can be read wherever they appear, and so the
    // same tokens can be replayed into Populate.
    var obj = JObject.Load(reader);
    string? type = obj["type"]?.Value<string>();
    // May be null; only the input and output branches test it, so a linebreak entry matches
    // whatever widgetType it carries.
    string? widgetType = obj["widgetType"]?.Value<string>();
    if (string.IsNullOrEmpty(type)) {
      throw new JsonSerializationException(
          $"LayoutItem discriminator 'type' is missing or empty. "
          + $"JSON: {obj.ToString()}");
    }
    // Each pair maps to one subclass; for example input/chart matches nothing and reaches the
    // throw, since chart exists only as an output.
    LayoutItemBase instance;
    if (type == "linebreak")
      instance = new LineBreakLayoutItem();
    else if (type == "input" && widgetType == "number")
      instance = new InputNumberLayoutItem();
    else if (type == "input" && widgetType == "text")
      instance = new InputTextLayoutItem();
    else if (type == "input" && widgetType == "dropdown")
      instance = new InputDropdownLayoutItem();
    else if (type == "input" && widgetType == "checkbox")
      instance = new InputCheckboxLayoutItem();
    else if (type == "input" && widgetType == "file")
      instance = new InputFileLayoutItem();
    else if (type == "input" && widgetType == "color")
      instance = new InputColorLayoutItem();
    else if (type == "output" && widgetType == "text")
      instance = new OutputTextLayoutItem();
    else if (type == "output" && widgetType == "number")
      instance = new OutputNumberLayoutItem();
    else if (type == "output" && widgetType == "file")
      instance = new OutputFileLayoutItem();
    else if (type == "output" && widgetType == "chart")
      instance = new OutputChartLayoutItem();
    else
      throw new JsonSerializationException(
          $"Unknown LayoutItem variant: {type}/{widgetType}. "
          + $"JSON: {obj.ToString()}");
    // Fills the settable properties from a fresh reader over the buffered object; the
    // discriminators come from the chosen subclass's constant getters.
    serializer.Populate(obj.CreateReader(), instance);
    return instance;
  }

  /// <summary>Write, serialize the instance honoring the serializer's NullValueHandling setting.</summary>
  public override void WriteJson(JsonWriter writer, LayoutItemBase? value,
      JsonSerializer serializer) {
    writer.WriteStartObject();
    // Read back, a line break gets the defaults order 0, span 1 and visible true.
    if (value is LineBreakLayoutItem) {
      writer.WritePropertyName("id");
      serializer.Serialize(writer, value.Id);
      writer.WritePropertyName("type");
      serializer.Serialize(writer, value.Type);
      writer.WriteEndObject();
      return;
    }
    foreach (var prop in value.GetType().GetProperties()) {
      var propValue = prop.GetValue(value);
      // Only the serializer-wide setting is checked; a property's own NullValueHandling attribute
      // is not read here.
      if (propValue == null && serializer.NullValueHandling == NullValueHandling.Ignore)
        continue;
      var attr = prop.GetCustomAttributes(typeof(JsonPropertyAttribute), true)
          .FirstOrDefault() as JsonPropertyAttribute;
      // Overrides such as InputNumberLayoutItem.Type carry no attribute, so the base property one
      // level up supplies "type". Without it the name would be "Type", and ReadJson's
      // case-sensitive obj["type"] lookup would throw.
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
