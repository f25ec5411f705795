using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// Color picker input widget.
/// </summary>
public class InputColorLayoutItem : LayoutItemBase {
  /// <summary>
  /// Every input widget shares "input", so only WidgetType "color" tells the converters to build
  /// this class.
  /// </summary>
  public override string Type => "input";

  public override string WidgetType => "color";

  /// <summary>Widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public ColorWidgetConfig? Config { get; set; }
}
