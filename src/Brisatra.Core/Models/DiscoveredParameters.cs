using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// A point-in-time snapshot of the Grasshopper document's input and output
/// parameters.
/// </summary>
public class DiscoveredParameters {
  /// <summary>Session identifier this discovery is bound to.</summary>
  [JsonProperty("sessionId")]
  public string SessionId { get; set; } = null!;

  /// <summary>Input parameters found in the GH document.</summary>
  [JsonProperty("inputs")]
  public List<DiscoveredInput> Inputs { get; set; } = [];

  /// <summary>Output parameters found in the GH document.</summary>
  [JsonProperty("outputs")]
  public List<DiscoveredOutput> Outputs { get; set; } = [];

  /// <summary>Timestamp of when the snapshot was taken.</summary>
  [JsonProperty("timestamp")]
  public DateTime Timestamp { get; set; } = DateTime.UtcNow;
}
