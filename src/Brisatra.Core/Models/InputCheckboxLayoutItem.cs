using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// Checkbox input widget.
/// </summary>
public class InputCheckboxLayoutItem : LayoutItemBase {
  /// <summary>
  /// With Type "input", this forms the "input"/"checkbox" key that the layout item converters map
  /// to this class.
  /// </summary>
  public override string Type => "input";

  public override string WidgetType => "checkbox";

  /// <summary>Per-instance widget configuration; null when relying on schema defaults.</summary>
  [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
  public CheckboxWidgetConfig? Config { get; set; }
}
