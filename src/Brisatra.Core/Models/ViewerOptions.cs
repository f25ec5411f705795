using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// Controls viewer behavior for the static viewer.
/// </summary>
public class ViewerOptions {
  /// <summary>
  /// Whether to load geometry locally.
  /// </summary>
  [JsonProperty("enableLocal", DefaultValueHandling = DefaultValueHandling.Include)]
  public bool? EnableLocal { get; set; } = false;

  /// <summary>
  /// Whether to load geometry remotely.
  /// </summary>
  [JsonProperty("enableRemote", DefaultValueHandling = DefaultValueHandling.Include)]
  public bool? EnableRemote { get; set; } = false;

  /// <summary>
  /// Scene background color (hex code).
  /// </summary>
  [JsonProperty("backgroundColor", DefaultValueHandling = DefaultValueHandling.Include)]
  public string? BackgroundColor { get; set; } = "#ffffff";
}
