using System.Collections.Generic;
using Newtonsoft.Json;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Conditional visibility rules applied to an entire group as a unit.
/// The group is shown (or hidden) as a whole based on one or more
/// <see cref="VisibilityRule"/>s.
/// </summary>
public class GroupVisibilityCondition {
  /// <summary>Rule composition mode: <c>"all"</c> (AND, default) or <c>"any"</c> (OR).</summary>
  [JsonProperty("mode", DefaultValueHandling = DefaultValueHandling.Include)]
  public string Mode { get; set; } = "all";

  /// <summary>Rules evaluated against the session's state.</summary>
  [JsonProperty("rules")]
  public List<VisibilityRule> Rules { get; set; } = [];

  /// <summary>Visibility action: <c>"show"</c> (only when rules are met) or <c>"hide"</c> (invert).</summary>
  [JsonProperty("action", DefaultValueHandling = DefaultValueHandling.Include)]
  public string Action { get; set; } = "show";
}
