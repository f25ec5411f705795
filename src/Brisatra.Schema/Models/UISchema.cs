using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Brisatra.Schema.Constants;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Root UI Schema class
    /// Combines schema structure (metadata, parameters, outputs) 
    /// with the layout system.
    /// </summary>
    public class UISchema
    {
        [JsonProperty("id")]
        public string Id { get; set; } = null!;

        [JsonProperty("name")]
        public string Name { get; set; } = null!;

        [JsonProperty("description")]
        public string Description { get; set; } = null!;

        [JsonProperty("projectFileName")]
        public string ProjectFileName { get; set; } = null!; // Will be .gh for Grasshopper, .3dm for Rhino, etc.

        /// <summary>
        /// A Guid is never null, so NullValueHandling.Ignore never omits it; when absent from JSON
        /// it stays Guid.Empty.
        /// </summary>
        [JsonProperty("documentId", NullValueHandling = NullValueHandling.Ignore)]
        [JsonConverter(typeof(TolerantGuidConverter))]
        public Guid DocumentId { get; set; } // Used for Rhino/Grasshopper to identify the document

        [JsonProperty("pluginVersion")]
        public string PluginVersion { get; set; } = null!; // e.g., "8.17.25110.15001"

        [JsonProperty("category")]
        public string Category { get; set; } = null!; // e.g., "Practice", "Analytics"

        [JsonProperty("author")]
        public string Author { get; set; } = null!;

        [JsonProperty("organization")]
        public string Organization { get; set; } = null!; // Optional

        [JsonProperty("minPluginVersion")]
        public string MinPluginVersion { get; set; } = null!; // e.g., "8.17.25110.15001"

        [JsonProperty("viewerOptions", NullValueHandling = NullValueHandling.Ignore)]
        public ViewerOptions? ViewerOptions { get; set; }
        
        [JsonProperty("layout")]
        public LayoutConfigBase Layout { get; set; } = null!; // Default layout

        /// <summary>
        /// Starts as an empty list, so it is written as [] when no tags are added.
        /// </summary>
        [JsonProperty("tags")]
        public List<string> Tags { get; set; } = new List<string>();

        /// <summary>
        /// For a string, Ignore omits only null, so CURRENT_STRING is written. Reading JSON without
        /// schemaVersion keeps CURRENT_STRING.
        /// </summary>
        [JsonProperty("schemaVersion", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string SchemaVersion { get; set; } = Brisatra.Schema.Constants.SchemaVersion.CURRENT_STRING;

        /// <summary>
        /// Never null, so always written. If the JSON lacks it, the time the object was constructed
        /// remains.
        /// </summary>
        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime Created { get; set; } = DateTime.UtcNow;

        [JsonProperty("lastModified", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime LastModified { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// Only null is omitted; true and false are both written.
        /// </summary>
        [JsonProperty("instanceSolve", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? InstanceSolve { get; set; } = true; // True = full solve, false = preview only

        // Parameters (inputs to the script/definition)
        [JsonProperty("inputs")]
        public List<SchemaInput> Inputs { get; set; } = new List<SchemaInput>();

        // Outputs (results from the script/definition)
        [JsonProperty("outputs")]
        public List<SchemaOutput> Outputs { get; set; } = new List<SchemaOutput>();
    }
}
