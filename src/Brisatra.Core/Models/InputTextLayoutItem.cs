using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// Text input widget.
/// </summary>
public class InputTextLayoutItem : LayoutItemBase {
  public override string Type => "input";

  /// <summary>
  /// OutputTextLayoutItem also uses "text", so on read only Type "input" selects this class.
  /// </summary>
  public override string WidgetType => "text";

  /// <summary>Per-instance widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public TextWidgetConfig? Config { get; set; }
}
