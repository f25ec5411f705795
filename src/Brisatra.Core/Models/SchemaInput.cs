using System;
using Newtonsoft.Json;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// A promoted input parameter in the UI schema. Carries the GH instance GUID
/// as <see cref="Id"/> alongside the user-editable display fields, plus the
/// <see cref="InputStructure"/> discriminator.
/// </summary>
public class SchemaInput {
  /// <summary>GH parameter instance GUID, mapped from <see cref="DiscoveredInput.Id"/>.</summary>
  [JsonProperty("id")]
  public Guid Id { get; set; }

  /// <summary>User-facing nickname.</summary>
  [JsonProperty("nickname")]
  public string? Nickname { get; set; }

  /// <summary>GH parameter type, mapped from <see cref="DiscoveredInput.Type"/>.</summary>
  [JsonProperty("paramType")]
  public string ParamType { get; set; } = null!;

  /// <summary>GH parameter description carried forward from <see cref="DiscoveredInput.Description"/>.</summary>
  [JsonProperty("description")]
  public string? Description { get; set; }

  /// <summary>
  /// Default value derived from <see cref="DiscoveredInput.Default"/>, or the
  /// author's override.
  /// </summary>
  [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
  public object? Default { get; set; }

  /// <summary>
  /// Input structure, <c>"item"</c> by default.
  /// </summary>
  [JsonProperty("inputStructure", DefaultValueHandling = DefaultValueHandling.Include)]
  public string InputStructure { get; set; } = "item";
}
