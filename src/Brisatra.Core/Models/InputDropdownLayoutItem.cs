/*
 * Dropdown input layout item, built by the converter when type is "input" and widgetType is
 * "dropdown".
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;
using Brisatra.Schema.Models;

namespace Brisatra.Core.Models;

/// <summary>
/// Dropdown selector widget.
/// </summary>
public class InputDropdownLayoutItem : LayoutItemBase {
  public override string Type => "input";

  /// <summary>
  /// Written as widgetType, which the reader needs to rebuild this subclass.
  /// </summary>
  public override string WidgetType => "dropdown";

  /// <summary>Per-instance widget configuration.</summary>
  [JsonProperty("config")]
  public DropdownWidgetConfig Config { get; set; }
}
