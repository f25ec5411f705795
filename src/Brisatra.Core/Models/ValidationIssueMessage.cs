using Newtonsoft.Json;

namespace Brisatra.Core.Models;

/// <summary>
/// A single validation finding for broadcast, with the parameter it
/// concerns and optional structured details.
/// </summary>
public class ValidationIssueMessage {
  /// <summary>Schema input GUID the rule fired against.</summary>
  [JsonProperty("paramId")]
  public string ParamId { get; set; } = null!;

  /// <summary>Severity classification.</summary>
  [JsonProperty("severity")]
  public string Severity { get; set; } = null!;

  /// <summary>Human-readable description of the validation issue.</summary>
  [JsonProperty("message")]
  public string Message { get; set; } = null!;

  /// <summary>Rule-specific structured context, null when omitted.</summary>
  [JsonProperty("details", NullValueHandling = NullValueHandling.Ignore)]
  public object? Details { get; set; }
}
