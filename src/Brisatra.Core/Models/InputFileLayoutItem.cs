using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// File-input widget.
/// </summary>
public class InputFileLayoutItem : LayoutItemBase {
  public override string Type => "input";

  /// <summary>
  /// Changing this value breaks reading written documents, because the converters look up
  /// "input"/"file" for this class.
  /// </summary>
  public override string WidgetType => "file";

  /// <summary>Per-instance widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public FileInputWidgetConfig? Config { get; set; }
}
