using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Polymorphic base for anything that renders in a layout items slot.
/// <see cref="Type"/> and <see cref="WidgetType"/> are constant discriminators.
/// <para>
/// The <see cref="LayoutItemBaseConverter"/> is wired via <see cref="JsonConverterAttribute"/>
/// to construct concrete subclasses from the JObject's <c>type</c>/<c>widgetType</c>
/// pair. Each concrete subclass overrides <see cref="Type"/> and <see cref="WidgetType"/>
/// with constant getters to pin the discriminator values at their own level.
/// </para>
/// </summary>
[JsonConverter(typeof(LayoutItemBaseConverter))]
public abstract class LayoutItemBase {
  /// <summary>Unique identifier for this layout item within the schema.</summary>
  [JsonProperty("id")]
  public string? Id { get; set; }

  /// <summary>Concrete discriminator; each subclass overrides with its literal value.</summary>
  [JsonProperty("type")]
  public abstract string Type { get; }

  /// <summary>Concrete discriminator for input/output widget subclasses; null for <see cref="LineBreakLayoutItem"/>.</summary>
  [JsonProperty("widgetType")]
  public abstract string? WidgetType { get; }

  /// <summary>GUID of the schema input or output parameter this slot renders.</summary>
  [JsonProperty("paramId")]
  public Guid ParamId { get; set; }

  /// <summary>Optional override for the rendered display name.</summary>
  [JsonProperty("displayName")]
  public string? DisplayName { get; set; }

  /// <summary>Optional override for the rendered description.</summary>
  [JsonProperty("description")]
  public string? Description { get; set; }

  /// <summary>Placement order within the containing layout section.</summary>
  [JsonProperty("order", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? Order { get; set; } = 0;

  /// <summary>Number of grid columns this slot spans.</summary>
  [JsonProperty("span", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? Span { get; set; } = 1;

  /// <summary>Whether this slot is rendered.</summary>
  [JsonProperty("visible", DefaultValueHandling = DefaultValueHandling.Include)]
  public bool? Visible { get; set; } = true;

  /// <summary>Conditional-visibility rule; null renders unconditionally.</summary>
  [JsonProperty("visibilityCondition", NullValueHandling = NullValueHandling.Ignore)]
  public VisibilityCondition? VisibilityCondition { get; set; }
}
