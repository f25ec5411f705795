using System;
using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Base output parameter for extensions/plugins (v1.3) (v1.4.2)
    /// </summary>
    public class SchemaOutput
    {
        /// <summary>
        /// Output ID (unique identifier)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id")]
        [Newtonsoft.Json.JsonConverter(typeof(TolerantGuidConverter))]
        public Guid Id { get; set; }
        
        /// <summary>
        /// ID of parameter in script/host app that provides the output data (e.g., variable name)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("nickname")]
        public string? Nickname { get; set; }
        
        /// <summary>
        /// Output description
        /// </summary>
        [Newtonsoft.Json.JsonProperty("description")]
        public string? Description { get; set; }

        /// <summary>
        /// Output type (number, text, boolean, surface, etc.)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("type")]
        public string? Type { get; set; }

        /// <summary>
        /// Target input ID that this output is derived from/associated with (if applicable)
        /// </summary>
        [Newtonsoft.Json.JsonProperty("targetInputId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        [Newtonsoft.Json.JsonConverter(typeof(TolerantGuidConverter))]
        public Guid TargetInputId { get; set; }
    }
}
