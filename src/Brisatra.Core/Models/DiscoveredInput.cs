using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// An input parameter found in the current Rhino Grasshopper model, expressed
/// in GH-native terms (no auto-widget mapping). Consumed by the schema editor,
/// which promotes entries into <see cref="SchemaInput"/> records with an
/// explicit <c>InputStructure</c>.
/// </summary>
public class DiscoveredInput {
  /// <summary>GH parameter instance GUID.</summary>
  [JsonProperty("id")]
  public Guid Id { get; set; }

  /// <summary>GH parameter name.</summary>
  [JsonProperty("name")]
  public string Name { get; set; }

  /// <summary>User-specified nickname for the input, null if unset.</summary>
  [JsonProperty("nickname")]
  public string? Nickname { get; set; }

  /// <summary>GH parameter description.</summary>
  [JsonProperty("description")]
  public string? Description { get; set; }

  /// <summary>GH parameter type, GH-native vocabulary.</summary>
  [JsonProperty("type")]
  public string Type { get; set; }

  /// <summary>Default value from the GH parameter, serialized as-is.</summary>
  [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
  public object? Default { get; set; }

  /// <summary>Minimum value for numeric parameters, null if unset.</summary>
  [JsonProperty("minimum")]
  public double? Minimum { get; set; }

  /// <summary>Maximum value for numeric parameters, null if unset.</summary>
  [JsonProperty("maximum")]
  public double? Maximum { get; set; }

  /// <summary>Step size for numeric parameters, null if unset.</summary>
  [JsonProperty("stepSize")]
  public double? StepSize { get; set; }

  /// <summary>
  /// Named options keyed by option name.
  /// Null for non-dropdown parameter types.
  /// </summary>
  [JsonProperty("options")]
  public Dictionary<string, object>? Options { get; set; }

  /// <summary>Minimum element count for list parameters.</summary>
  [JsonProperty("atLeast", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? AtLeast { get; set; } = 1;

  /// <summary>Maximum element count for list parameters.</summary>
  [JsonProperty("atMost", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? AtMost { get; set; } = 1;

  /// <summary>Whether the parameter uses tree-aware data access instead of lists.</summary>
  [JsonProperty("treeAccess", DefaultValueHandling = DefaultValueHandling.Include)]
  public bool? TreeAccess { get; set; } = false;
}
