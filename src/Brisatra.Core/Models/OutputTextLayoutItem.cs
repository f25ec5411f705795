/*
 * Text output display item without config, written with only the base fields and discriminators.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Output text display widget.
/// </summary>
public class OutputTextLayoutItem : LayoutItemBase {
  public override string Type => "output";

  public override string WidgetType => "text";
}
