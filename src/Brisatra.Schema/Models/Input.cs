using System;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Base input parameter for extensions/plugins (v1.4.2)
    /// </summary>
    public class SchemaInput
    {
        /// <summary>
        /// Parameter ID (unique identifier)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        [Newtonsoft.Json.JsonConverter(typeof(TolerantGuidConverter))]
        public Guid Id { get; set; }
        
        /// <summary>
        /// ID of parameter ID in script/host app (e.g., variable name)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nickname")]
        public string? Nickname { get; set; }
        
        /// <summary>
        /// Parameter type (number, text, boolean, etc.)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("paramType")]
        public string ParamType { get; set; } = null!;
        
        /// <summary>
        /// Parameter description
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description")]
        public string? Description { get; set; }

        /// <summary>
        /// Default value of the parameter
        /// </summary>
        [Newtonsoft.Json.JsonProperty("default", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public object? Default { get; set; }

        /// <summary>
        /// Determines how the input value will be structured before being passed into the inner parameter component.
        /// Additional properties of the input determine set of allowed values.
        /// Enum values:
        /// `'item'` – pass the raw, flat list of items exactly as entered, or a `null` if none.
        /// `'list'` – wrap the flat item list into a list list (lists of lists).
        /// `'tree'` – reconstruct a branched list list from the tree paths (e.g. {0;0}, {0;1}, {1} → [[a,b], [c]]).
        /// </summary>
        [Newtonsoft.Json.JsonProperty("inputStructure", DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Ignore)]
        public string InputStructure { get; set; } = "item";
    }
}
