using System.Collections.Generic;
using Newtonsoft.Json;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Renders inputs in tabs.
/// </summary>
public class TabbedLayoutConfig : LayoutConfigBase {
  /// <summary>
  /// Literal written as "type"; LayoutConfigBaseConverter reads it to construct this subclass.
  /// </summary>
  public override string Type => "tabbed";

  /// <summary>Tabs, each containing logical groups.</summary>
  [JsonProperty("tabs")]
  public List<TabConfig> Tabs { get; set; } = [];
}

/// <summary>
/// Renders inputs sectioned via <see cref="GroupConfig"/>.
/// </summary>
public class FlatLayoutConfig : LayoutConfigBase {
  /// <summary>
  /// Literal "type" value that selects this subclass when read back.
  /// </summary>
  public override string Type => "flat";

  /// <summary>Logical groups.</summary>
  [JsonProperty("groups")]
  public List<GroupConfig> Groups { get; set; } = [];
}
