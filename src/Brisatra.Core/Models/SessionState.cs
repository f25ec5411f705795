using System;
using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// Represents the active editing session of a viewer.
/// </summary>
public class SessionState {
  /// <summary>
  /// The session identifier.
  /// </summary>
  [JsonProperty("sessionId")]
  public string SessionId { get; set; } = null!;

  /// <summary>
  /// Whether the session is active.
  /// </summary>
  [JsonProperty("active")]
  public bool Active { get; set; }

  /// <summary>
  /// Current session mode.
  /// </summary>
  [JsonProperty("mode")]
  public string Mode { get; set; } = null!;

  /// <summary>
  /// Timestamp of the most recent state update.
  /// </summary>
  [JsonProperty("lastUpdate")]
  public DateTime LastUpdate { get; set; } = DateTime.UtcNow;
}
