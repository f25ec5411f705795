using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Polymorphic base for layout configuration variants.
/// <see cref="Type"/> carries a constant discriminator value via abstract override, so
/// the serialized JSON shape includes the string literal for runtime dispatch.
/// <para>
/// The <see cref="LayoutConfigBaseConverter"/> is wired via <see cref="JsonConverterAttribute"/>
/// to construct concrete subclasses from the JObject's <c>type</c> value. Each
/// concrete subclass overrides <see cref="Type"/> with a constant getter.
/// </para>
/// </summary>
[JsonConverter(typeof(LayoutConfigBaseConverter))]
public abstract class LayoutConfigBase {
  /// <summary>Concrete discriminator; each subclass overrides with its literal value.</summary>
  [JsonProperty("type")]
  public abstract string Type { get; }

  /// <summary>Gap between sibling layout items.</summary>
  [JsonProperty("gap", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? Gap { get; set; } = 16;
}
