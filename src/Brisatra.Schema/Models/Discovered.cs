using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Discovered input parameter from the document
    /// </summary>
    public class DiscoveredInput
    {
        /// <summary>
        /// Unique identifier from the host application
        /// </summary>
        [JsonProperty("id")]
        [JsonConverter(typeof(TolerantGuidConverter))]
        public Guid Id { get; set; }

        /// <summary>
        /// Original document name (e.g., variable name in GH, layer name in RH)
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; } = null!;

        /// <summary>
        /// Optional friendly display name for UI presentation (recommended)
        /// </summary>
        [JsonProperty("nickname")]
        public string? Nickname { get; set; }

        /// <summary>
        /// Parameter description/purpose
        /// </summary>
        [JsonProperty("description")]
        public string? Description { get; set; }

        /// <summary>
        /// Base parameter type (e.g., "number", "text", "boolean", "point", "curve", "surface", "brep", "mesh", "string", "file")
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; } = null!;

        /// <summary>
        /// Default value from the document
        /// </summary>
        [JsonProperty("default", NullValueHandling = NullValueHandling.Ignore)]
        public object? Default { get; set; }

        /// <summary>
        /// Minimum value for numeric types
        /// </summary>
        [JsonProperty("minimum")]
        public double? Minimum { get; set; }

        /// <summary>
        /// Maximum value for numeric types
        /// </summary>
        [JsonProperty("maximum")]
        public double? Maximum { get; set; }

        /// <summary>
        /// Step size for numeric types (increment/decrement amount)
        /// </summary>
        [JsonProperty("stepSize")]
        public double? StepSize { get; set; }

        /// <summary>
        /// Available options for dropdown (Display Name -> Value mapping)
        /// </summary>
        [JsonProperty("options")]
        public Dictionary<string, object>? Options { get; set; }

        /// <summary>
        /// Group name for grouping this value within its parent container
        /// Root-level values use "/" as the group name
        /// </summary>
        [JsonProperty("groupName")]
        public string? GroupName { get; set; }
        

        /// <summary>
        /// Minimum number of values or trees expected
        /// </summary>
        [JsonProperty("atLeast", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? AtLeast { get; set; } = 1;

        /// <summary>
        /// Maximum number of values or trees expected
        /// Null or -1 indicates unlimited values
        /// </summary>
        [JsonProperty("atMost", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public int? AtMost { get; set; } = 1;

        /// <summary>
        /// Whether the value or the parent is a list of items or a tree-like (or "branched list") structure
        /// </summary>
        [JsonProperty("treeAccess", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? TreeAccess { get; set; } = false;

        /// <summary>
        /// Accepted file formats for file type (e.g., ["3dm", "gh", "obj"])
        /// </summary>
        [JsonProperty("acceptedFormats")]
        public List<string> AcceptedFormats { get; set; } = new List<string>(); // e.g., ["3dm", "obj", "gh"]
    }

    /// <summary>
    /// Discovered output parameter from the document
    /// </summary>
    public class DiscoveredOutput
    {
        /// <summary>
        /// Unique identifier from the host application
        /// </summary>
        [JsonProperty("id")]
        [JsonConverter(typeof(TolerantGuidConverter))]
        public Guid Id { get; set; }

        /// <summary>
        /// Optional friendly display name for UI presentation (recommended)
        /// </summary>
        [JsonProperty("nickname")]
        public string? Nickname { get; set; }

        /// <summary>
        /// Output type (e.g., "number", "text", "boolean", "point", "geometry", "chart", "file", "image")
        /// </summary>
        [JsonProperty("type")]
        public string Type { get; set; } = null!;

        /// <summary>
        /// Output description
        /// </summary>
        [JsonProperty("description")]
        public string? Description { get; set; }

        /// <summary>
        /// Target input ID that this output's value should be extracted from (for filtering outputs by source ID)
        /// </summary>
        [JsonProperty("targetInputId", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(TolerantGuidConverter))]
        public Guid TargetInputId { get; set; }

        /// <summary>
        /// Group name for grouping this value within its parent container
        /// Root-level values use "/" as the group name
        /// </summary>
        [JsonProperty("groupName")]
        public string? GroupName { get; set; }
    }
}
