using System;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// An output parameter found in the current Rhino Grasshopper model.
/// </summary>
public class DiscoveredOutput {
  /// <summary>GH parameter instance GUID.</summary>
  [JsonProperty("id")]
  public Guid Id { get; set; }

  /// <summary>User-specified nickname for the output, null if unset.</summary>
  [JsonProperty("nickname")]
  public string? Nickname { get; set; }

  /// <summary>GH parameter description.</summary>
  [JsonProperty("description")]
  public string? Description { get; set; }

  /// <summary>GH parameter type, GH-native vocabulary.</summary>
  [JsonProperty("type")]
  public string Type { get; set; }
}
