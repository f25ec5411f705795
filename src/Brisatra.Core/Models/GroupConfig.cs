using System.Collections.Generic;
using Newtonsoft.Json;
using Brisatra.Core.Constants;

namespace Brisatra.Core.Models;

/// <summary>
/// Logical panel within a <see cref="TabbedLayoutConfig"/> or at the top level
/// of a <see cref="FlatLayoutConfig"/>. Holds layout items and can carry its
/// own conditional visibility (show/hide the whole group at once based on
/// multiple parameter conditions).
/// <para>
/// Distinct from the per-item <see cref="LayoutItemBase.VisibilityCondition"/>,
/// which gates a single layout item.
/// </para>
/// </summary>
public class GroupConfig {
  /// <summary>Optional stable identifier, preferred over array index for change tracking.</summary>
  [JsonProperty("id")]
  public string? Id { get; set; }

  /// <summary>
  /// Display label of the group; null unless set or read from JSON.
  /// </summary>
  [JsonProperty("label")]
  public string Label { get; set; }

  [JsonProperty("description")]
  public string? Description { get; set; }

  /// <summary>
  /// Sort key among sibling groups; written to JSON even at its default of 0.
  /// </summary>
  [JsonProperty("order", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? Order { get; set; } = 0;

  /// <summary>Group-level conditional visibility rules (whole-group show/hide).</summary>
  [JsonProperty("visibilityCondition", NullValueHandling = NullValueHandling.Ignore)]
  public GroupVisibilityCondition? VisibilityCondition { get; set; }

  /// <summary>
  /// Collapsed state of the group; false unless set, and always serialized.
  /// </summary>
  [JsonProperty("collapsed", DefaultValueHandling = DefaultValueHandling.Include)]
  public bool? Collapsed { get; set; } = false;

  /// <summary>
  /// Grid column count for this group, 1 by default; an item's Span counts these columns.
  /// </summary>
  [JsonProperty("columns", DefaultValueHandling = DefaultValueHandling.Include)]
  public int? Columns { get; set; } = 1;

  /// <summary>Layout items rendered inside this group.</summary>
  [JsonProperty("items")]
  public List<LayoutItemBase> Items { get; set; } = [];
}
