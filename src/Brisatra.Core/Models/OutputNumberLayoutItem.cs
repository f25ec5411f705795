/*
 * Numeric output display item with no config, so only the LayoutItemBase fields are serialized.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Numeric output display widget.
/// </summary>
public class OutputNumberLayoutItem : LayoutItemBase {
  public override string Type => "output";

  public override string WidgetType => "number";
}
