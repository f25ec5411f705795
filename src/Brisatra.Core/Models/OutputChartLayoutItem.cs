using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// Chart display widget.
/// </summary>
public class OutputChartLayoutItem : LayoutItemBase {
  public override string Type => "output";

  /// <summary>
  /// With Type "output", this gives the "output/chart" key that the converters map to this class.
  /// </summary>
  public override string WidgetType => "chart";

  /// <summary>Widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public ChartWidgetConfig? Config { get; set; }
}
