using System.Collections.Generic;
using Newtonsoft.Json;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// A single conditional-visibility rule. Compared against live UI state (the
/// current value of another parameter) to decide whether the enclosing layout
/// item and its associated parameter should be shown in the UI.
/// </summary>
public class VisibilityRule {
  /// <summary>Schema parameter GUID this rule reads as the condition subject.</summary>
  [JsonProperty("paramId")]
  public string? ParamId { get; set; }

  /// <summary>Comparison operator.</summary>
  [JsonProperty("operator")]
  public string? Operator { get; set; }

  /// <summary>Scalar value compared by the operator.</summary>
  [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
  public object? Value { get; set; }

  /// <summary>List of values compared by the operator.</summary>
  [JsonProperty("values")]
  public List<object?> Values { get; set; } = [];
}

/// <summary>
/// A set of <see cref="VisibilityRule"/>s paired with rule composition and
/// the action to take when the condition is met, plus an optional default value.
/// </summary>
public class VisibilityCondition {
  /// <summary>Rule composition mode: <c>"all"</c> (AND, default) or <c>"any"</c> (OR).</summary>
  [JsonProperty("mode", DefaultValueHandling = DefaultValueHandling.Include)]
  public string Mode { get; set; } = "all";

  /// <summary>Rules evaluated against the session's state.</summary>
  [JsonProperty("rules")]
  public List<VisibilityRule> Rules { get; set; } = [];

  /// <summary>Fallback value used by input layout items when hidden.</summary>
  [JsonProperty("defaultValue", NullValueHandling = NullValueHandling.Ignore)]
  public object? DefaultValue { get; set; }

  /// <summary>Visibility action: <c>"show"</c> (only when rules are met) or <c>"hide"</c> (invert).</summary>
  [JsonProperty("action", DefaultValueHandling = DefaultValueHandling.Include)]
  public string Action { get; set; } = "show";
}
