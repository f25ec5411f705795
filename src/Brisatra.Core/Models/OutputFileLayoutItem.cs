using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// File output widget.
/// </summary>
public class OutputFileLayoutItem : LayoutItemBase {
  public override string Type => "output";

  /// <summary>
  /// "file" also names InputFileLayoutItem, so Type "output" decides which of the two the
  /// converters build.
  /// </summary>
  public override string WidgetType => "file";

  /// <summary>Widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public FileWidgetConfig? Config { get; set; }
}
