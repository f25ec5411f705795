/*
 * Defines the layout elements placed in a group's item list: one abstract base carries the shared
 * id, bound parameter, display text, ordering, span and visibility fields, and each sealed-off
 * subclass fixes a Type of "input", "output" or "linebreak" plus a WidgetType string. Subclasses
 * differ mainly in those two constant strings and in the widget config class they attach. The base
 * class is read and written through LayoutItemBaseConverter, so adding a subclass means that
 * converter must also recognise its strings.
 */
using System;
using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    #region Layout Items

    /// <summary>
    /// The attribute routes every LayoutItemBase, including items inside a group's list, through
    /// the custom converter instead of default object creation, which cannot build an abstract
    /// type.
    /// </summary>
    [JsonConverter(typeof(LayoutItemBaseConverter))]
    public abstract class LayoutItemBase
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// Read-only and computed in each subclass, so a value read from JSON cannot change it;
        /// only the concrete class chosen on read decides it.
        /// </summary>
        [JsonProperty("type")]
        public abstract string Type { get;}

        /// <summary>
        /// Parameter ID (for inputs) or output ID (for outputs)
        /// Null for 'linebreak'
        /// </summary>
        [JsonProperty("paramId")]
        [JsonConverter(typeof(TolerantGuidConverter))]
        public Guid ParamId { get; set; }

        /// <summary>
        /// Element display name
        /// </summary>
        [JsonProperty("displayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Type alone is ambiguous: "number", "text", "file" and "dynamicValueList" exist both as
        /// input and output, so only the Type and WidgetType pair identifies one subclass.
        /// </summary>
        [JsonProperty("widgetType")]
        public abstract string WidgetType { get; }

        [JsonProperty("description")]
        public string? Description { get; set; }

        /// <summary>
        /// With no DefaultValue attribute, ignore-defaults compares against null for an int?, so an
        /// order of 0 is still written and only a null order is left out.
        /// </summary>
        [JsonProperty("order", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Order { get; set; } = 0;

        /// <summary>
        /// Left out of the JSON when null.
        /// </summary>
        [JsonProperty("visibilityCondition", NullValueHandling = NullValueHandling.Ignore)]
        public VisibilityCondition? VisibilityCondition { get; set; }

        /// <summary>
        /// Left out of the JSON when null; attaches the InputSource that says how this item's value
        /// is sourced.
        /// </summary>
        [JsonProperty("source", NullValueHandling = NullValueHandling.Ignore)]
        public InputSource? Source { get; set; }

        /// <summary>
        /// How many columns this element spans (1-4)
        /// </summary>
        [JsonProperty("span", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? Span { get; set; } = 1;

        /// <summary>
        /// Starts as true; as with Order, only a null value is dropped on write.
        /// </summary>
        [JsonProperty("visible", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? Visible { get; set; } = true;
    }

    #region Inputs

    /// <summary>
    /// Input items pair Type "input" with a widget name and an optional config that is omitted when
    /// null.
    /// </summary>
    public class InputNumberLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public NumberWidgetConfig? Config { get; set; }

        public override string Type { get => "input"; }
        public override string WidgetType { get => "number"; }
    }

    public class InputTextLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public TextWidgetConfig? Config { get; set; }

        public override string Type { get => "input"; }
        public override string WidgetType { get => "text"; }
    }

    public class InputDropdownLayoutItem : LayoutItemBase
    {
        /// <summary>
        /// Unlike the other inputs, this config has no null handling, so a missing config is
        /// written as an explicit null.
        /// </summary>
        [JsonProperty("config")]
        public DropdownWidgetConfig Config { get; set; }
        public override string Type { get => "input"; }
        public override string WidgetType { get => "dropdown"; }
    }

    public class InputDynamicValueListLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public DynamicValueListWidgetConfig? Config { get; set; }

        public override string Type { get => "input"; }
        public override string WidgetType { get => "dynamicValueList"; }
    }

    public class InputCheckboxLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public CheckboxWidgetConfig? Config { get; set; }
        public override string Type { get => "input"; }
        public override string WidgetType { get => "checkbox"; }
    }

    public class InputFileLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public FileInputWidgetConfig? Config { get; set; }

        public override string Type { get => "input"; }
        public override string WidgetType { get => "file"; }
    }

    public class InputColorLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public ColorWidgetConfig? Config { get; set; }

        public override string Type { get => "input"; }
        public override string WidgetType { get => "color"; }
    }

    #endregion
    #region Outputs

    /// <summary>
    /// Text and number outputs carry no config of their own, only the shared base fields.
    /// </summary>
    public class OutputTextLayoutItem : LayoutItemBase
    {
        public override string Type { get => "output"; }
        public override string WidgetType { get => "text"; }
    }

    public class OutputNumberLayoutItem : LayoutItemBase
    {
        public override string Type { get => "output"; }
        public override string WidgetType { get => "number"; }
    }

    public class OutputFileLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public FileWidgetConfig? Config { get; set; }

        public override string Type { get => "output"; }
        public override string WidgetType { get => "file"; }
    }

    public class OutputChartLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public ChartWidgetConfig? Config { get; set; }

        public override string Type { get => "output"; }
        public override string WidgetType { get => "chart"; }
    }

    public class OutputImageLayoutItem : LayoutItemBase
    {
        [JsonProperty("config", NullValueHandling = NullValueHandling.Ignore)]
        public ImageWidgetConfig? Config { get; set; }

        public override string Type { get => "output"; }
        public override string WidgetType { get => "image"; }
    }

    public class OutputDynamicValueListLayoutItem : LayoutItemBase
    {
        /// <summary>
        /// Also written as null when unset; its config holds the TargetInputId this output is tied
        /// to.
        /// </summary>
        [JsonProperty("config")]
        public DynamicValueListOutputConfig Config { get; set; }

        public override string Type { get => "output"; }
        public override string WidgetType { get => "dynamicValueList"; }
    }
    #endregion

    /// <summary>
    /// Line break element (forces next element to wrap to new row)
    /// </summary>
    public class LineBreakLayoutItem : LayoutItemBase
    {
        public override string Type => "linebreak";
        /// <summary>
        /// A line break has no widget, so WidgetType is null and the item serves only to end the
        /// current row.
        /// </summary>
        public override string WidgetType => null;
    }
    #endregion
}
