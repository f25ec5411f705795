using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Configuration for number input widget
    /// </summary>
    public class NumberWidgetConfig
    {
        /// <summary>
        /// No NullValueHandling on these properties, so unset values are written as null with
        /// default serializer settings.
        /// </summary>
        [JsonProperty("minimum")]
        public double? Minimum { get; set; }

        [JsonProperty("maximum")]
        public double? Maximum { get; set; }

        [JsonProperty("stepSize")]
        public double? StepSize { get; set; }

        [JsonProperty("placeholder")]
        public string? Placeholder { get; set; }

        [JsonProperty("renderAsSlider")]
        public bool? RenderAsSlider { get; set; }

        [JsonProperty("hideRange")]
        public bool? HideRange { get; set; }
    }

    /// <summary>
    /// Configuration for text input widget
    /// </summary>
    public class TextWidgetConfig
    {
        [JsonProperty("placeholder")]
        public string? Placeholder { get; set; }

        [JsonProperty("required")]
        public bool? Required { get; set; }

        [JsonProperty("maxLength")]
        public int? MaxLength { get; set; }

        [JsonProperty("pattern")]
        public string? Pattern { get; set; } // Regex pattern for validation

        [JsonProperty("customErrorMessage")]
        public string? CustomErrorMessage { get; set; }
    }

    /// <summary>
    /// Configuration for dropdown input widget
    /// </summary>
    public class DropdownWidgetConfig
    {
        /// <summary>
        /// Values are object, so Json.NET reads JSON numbers as long or double and nested objects
        /// as JObject.
        /// </summary>
        [JsonProperty("options")]
        public Dictionary<string, object>? Options { get; set; } // Display name -> value mapping

        /// <summary>
        /// Ignore omits only null for a string, so "dropdown" is written unless set to null.
        /// </summary>
        [JsonProperty("displayAs", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string DisplayAs { get; set; } = "dropdown"; // dropdown, radioButtons

        [JsonProperty("required")]
        public bool? Required { get; set; }
    }

    /// <summary>
    /// Configuration for dynamic value list widget
    /// Chooses which values or value lists should be displayed in an input widget
    /// </summary>
    public class DynamicValueListWidgetConfig
    {
        /// <summary>
        /// Fallback values, when dynamic value sources are empty or undefined
        /// </summary>
        [JsonProperty("defaultOptions")]
        public Dictionary<string, object>? DefaultOptions { get; set; }

        /// <summary>
        /// Behavior when all dynamic value sources are empty or undefined:
        /// 'disabled' = show widget but disable it
        /// 'hide' = hide widget completely
        /// 'default' = fallback to defaultOptions
        /// </summary>
        [JsonProperty("emptyBehavior", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string EmptyBehavior { get; set; } = "hide";

        /// <summary>
        /// Display mode for options rendering
        /// </summary>
        [JsonProperty("displayAs", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string DisplayAs { get; set; } = "dropdown";
    }

    /// <summary>
    /// Configuration for dynamic value list output widget
    /// </summary>
    public class DynamicValueListOutputConfig
    {
        /// <summary>
        /// When absent from JSON, this stays Guid.Empty.
        /// </summary>
        [JsonProperty("targetInputId")]
        [JsonConverter(typeof(TolerantGuidConverter))]
        public Guid TargetInputId { get; set; }
    }

    /// <summary>
    /// Configuration for checkbox input widget (boolean)
    /// </summary>
    public class CheckboxWidgetConfig
    {
        // No additional properties needed - label comes from displayName
    }

    /// <summary>
    /// Configuration for file output widget (download/export)
    /// </summary>
    public class FileWidgetConfig
    {
        [JsonProperty("fileFormat")]
        public string? FileFormat { get; set; } // e.g., "3dm", "csv", "pdf"

        /// <summary>
        /// "Download" is written, since Ignore omits only null.
        /// </summary>
        [JsonProperty("buttonLabel", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string ButtonLabel { get; set; } = "Download";
    }

    /// <summary>
    /// Configuration for file input widget (URL or file upload)
    /// </summary>
    public class FileInputWidgetConfig
    {
        [JsonProperty("defaultInputMode")]
        public string? DefaultInputMode { get; set; } // "url" or "upload"

        /// <summary>
        /// Starts empty; with default settings Json.NET adds array items into this existing list
        /// rather than replacing it.
        /// </summary>
        [JsonProperty("acceptedFormats")]
        public List<string> AcceptedFormats { get; set; } = new List<string>(); // e.g., ["3dm", "gh"]

        /// <summary>
        /// Same list handling as AcceptedFormats; an empty list is written as [].
        /// </summary>
        [JsonProperty("allowedInputModes")]
        public List<string> AllowedInputModes { get; set; } = new List<string>(); // ["url", "upload"]
    }

    /// <summary>
    /// Configuration for color input widget
    /// </summary>
    public class ColorWidgetConfig
    {
    }

    /// <summary>
    /// Configuration for chart output widget
    /// </summary>
    public class ChartWidgetConfig
    {
    }

    /// <summary>
    /// Configuration for image output widget
    /// </summary>
    public class ImageWidgetConfig
    {
        [JsonProperty("backgroundColor")]
        public string? BackgroundColor { get; set; } // e.g., "#FFFFFF", "transparent"

        /// <summary>
        /// True is written as well; only null is omitted.
        /// </summary>
        [JsonProperty("allowDownload", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? AllowDownload { get; set; } = true; // Override file type's allowDownload setting

        [JsonProperty("allowFullscreen", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? AllowFullscreen { get; set; } = true; // Whether fullscreen viewer is available
    }
}
