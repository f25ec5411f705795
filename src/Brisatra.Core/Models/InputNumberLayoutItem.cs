using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// Numeric input widget.
/// </summary>
public class InputNumberLayoutItem : LayoutItemBase {
  public override string Type => "input";

  /// <summary>
  /// OutputNumberLayoutItem also uses "number", so Type "input" is what keeps the two apart on
  /// read.
  /// </summary>
  public override string WidgetType => "number";

  /// <summary>Per-instance widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public NumberWidgetConfig? Config { get; set; }
}
