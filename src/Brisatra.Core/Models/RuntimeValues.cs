using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// Live input values currently applied to the model, keyed by input GUID,
/// with a UTC timestamp taken when the snapshot is created.
/// </summary>
public class RuntimeValues {
  /// <summary>Timestamp of the snapshot.</summary>
  [JsonProperty("timestamp")]
  public DateTime Timestamp { get; set; } = DateTime.UtcNow;

  /// <summary>Map of input GUID to its current runtime value.</summary>
  [JsonProperty("values")]
  public Dictionary<string, object> Values { get; set; } = null!;
}
