using Newtonsoft.Json;
using System.Collections.Generic;

namespace Brisatra.Schema.Models
{
    #region Layout Config

    /// <summary>
    /// Base class for layout configurations
    /// </summary>
    [JsonConverter(typeof(LayoutConfigBaseConverter))]
    public abstract class LayoutConfigBase
    {
        /// <summary>
        /// This is written from the subclass override and used as the read discriminator, so its
        /// value must match a key in the layout config converter.
        /// </summary>
        [JsonProperty("type")]
        public abstract string Type { get; }

        /// <summary>
        /// Ignore compares against null, the default of int?, not against 16. So 16 is still
        /// written, and a missing gap reads as 16.
        /// </summary>
        [JsonProperty("gap", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Gap { get; set; } = 16;
    }
    #endregion

    #region Group Layout
    
    /// <summary>
    /// This has the same rule shape as VisibilityCondition but without a static default value.
    /// </summary>
    public class GroupVisibilityCondition
    {
        /// <summary>
        /// "all" or "any"
        /// </summary>
        [JsonProperty("mode", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Mode { get; set; } = "all";
        
        /// <summary>
        /// Rules of the visibility condition
        /// </summary>
        [JsonProperty("rules")]
        public List<VisibilityRule> Rules { get; set; } = new List<VisibilityRule>();

        /// <summary>
        /// "show" or "hide"
        /// </summary>
        [JsonProperty("action", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Action { get; set; } = "show";
    }

    /// <summary>
    /// Configuration for a single group within a tab
    /// </summary>
    public class GroupConfig
    {
        [JsonProperty("id")]
        public string Id { get; set; } // Unique within tab

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        [JsonProperty("order", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Order { get; set; } = 0;

        /// <summary>
        /// Elements in the group
        /// </summary>
        [JsonProperty("items")]
        public List<LayoutItemBase> Items { get; set; } = new List<LayoutItemBase>();

        [JsonProperty("collapsed", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? Collapsed { get; set; } = false;

        [JsonProperty("columns", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Columns { get; set; } = 1; // 1-4 columns per row

        [JsonProperty("visibilityCondition", NullValueHandling = NullValueHandling.Ignore)]
        public GroupVisibilityCondition? VisibilityCondition { get; set; }
    }
    #endregion

    #region Tab Layout
    
    /// <summary>
    /// Configuration for a single tab with tab-specific grid
    /// </summary>
    public class TabConfig
    {
        [JsonProperty("id")]
        public string Id { get; set; } // Unique identifier

        [JsonProperty("label")]
        public string Label { get; set; } // Display name

        [JsonProperty("icon")]
        public string? Icon { get; set; } // Heroicon name or URL

        [JsonProperty("order", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Order { get; set; } = 0;

        /// <summary>
        /// Groups in the tab
        /// </summary>
        [JsonProperty("groups")]
        public List<GroupConfig> Groups { get; set; } = new List<GroupConfig>();

        [JsonProperty("position", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Position { get; set; } = "center"; // "left", "center", "right"
    }

    /// <summary>
    /// Layout that renders groups within tabs
    /// </summary>
    public class TabbedLayoutConfig : LayoutConfigBase
    {
        /// <summary>
        /// This must stay "tabbed", since it is the key the layout config converter builds this
        /// class from.
        /// </summary>
        public override string Type => "tabbed";

        [JsonProperty("tabs")]
        public List<TabConfig> Tabs { get; set; } = new List<TabConfig>();
    }
    #endregion

    #region Common Structures
    
    /// <summary>
    /// Visibility rule for conditional rendering
    /// </summary>
    public class VisibilityRule
    {
        [JsonProperty("paramId")]
        public string ParamId { get; set; }

        /// <summary>
        /// "equals", "notEquals", "contains", "greaterThan", "lessThan", etc.
        /// </summary>
        [JsonProperty("operator")]
        public string Operator { get; set; }
        
        /// <summary>
        /// Value of the visibility condition
        /// </summary>
        [JsonProperty("value", NullValueHandling = NullValueHandling.Ignore)]
        public object? Value { get; set; }
        
        /// <summary>
        /// Support multiple values for "in" operator
        /// </summary>
        [JsonProperty("values")]
        public List<object>? Values { get; set; } = new List<object>(); 
    }

    
    /// <summary>
    /// Visibility condition configuration
    /// </summary>
    public class VisibilityCondition
    {
        /// <summary>
        /// Value to use when target doesn't exist or yet to be initialized
        /// If value is NULL, visibility will be computed at runtime based on target value.
        /// If value is specified, visibility is statically determined.
        /// </summary>
        [JsonProperty("defaultValue", NullValueHandling = NullValueHandling.Ignore)]
        public object? DefaultValue { get; set; }
        
        /// <summary>
        /// "all" or "any"
        /// </summary>
        [JsonProperty("mode", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Mode { get; set; } = "all";
        
        /// <summary>
        /// Rules of the visibility condition
        /// </summary>
        [JsonProperty("rules")]
        public List<VisibilityRule> Rules { get; set; } = new List<VisibilityRule>();

        /// <summary>
        /// "show" or "hide"
        /// </summary>
        [JsonProperty("action", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string Action { get; set; } = "show";
    }

    #endregion
}
