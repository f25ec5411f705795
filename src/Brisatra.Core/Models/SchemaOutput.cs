using System;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// A promoted output parameter in the UI schema. Unlike <see cref="SchemaInput"/>,
/// outputs carry no structure metadata: the output's display widget
/// is determined by the layout item, not by the schema record.
/// </summary>
public class SchemaOutput {
  /// <summary>GH parameter instance GUID, mapped from <see cref="DiscoveredOutput.Id"/>.</summary>
  [JsonProperty("id")]
  public Guid Id { get; set; }

  /// <summary>User-facing nickname.</summary>
  [JsonProperty("nickname")]
  public string? Nickname { get; set; }

  /// <summary>GH parameter description carried forward from <see cref="DiscoveredOutput.Description"/>.</summary>
  [JsonProperty("description")]
  public string? Description { get; set; }

  /// <summary>GH parameter type, mapped from <see cref="DiscoveredOutput.Type"/>.</summary>
  [JsonProperty("type")]
  public string Type { get; set; } = null!;
}
