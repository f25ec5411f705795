using System.Collections.Generic;
using Newtonsoft.Json;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// A single tab of a <see cref="TabbedLayoutConfig"/>.
/// </summary>
public class TabConfig {
  /// <summary>Optional stable identifier, preferred over array index for change tracking.</summary>
  [JsonProperty("id")]
  public string? Id { get; set; }

  /// <summary>
  /// Tab button label; null unless set or read from JSON.
  /// </summary>
  [JsonProperty("label")]
  public string Label { get; set; }

  /// <summary>
  /// Logical panel containers within this tab.
  /// </summary>
  [JsonProperty("groups")]
  public List<GroupConfig> Groups { get; set; } = [];

  /// <summary>
  /// Optional icon for the tab button, null when unset.
  /// </summary>
  [JsonProperty("icon")]
  public string? Icon { get; set; }

  /// <summary>
  /// Sort key among sibling tabs; always serialized, 0 by default.
  /// </summary>
  [JsonProperty("order", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? Order { get; set; } = 0;

  /// <summary>
  /// Tab button position, "center" by default.
  /// </summary>
  [JsonProperty("position", DefaultValueHandling = DefaultValueHandling.Include)]
  public string Position { get; set; } = "center";

}
