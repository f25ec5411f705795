using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Viewer options that define which viewer modes are available (v1.4 Extension)
    /// </summary>
    public class ViewerOptions
    {
        /// <summary>
        /// For bool? and string?, Ignore omits only null, so these initial values are always
        /// written unless set to null.
        /// </summary>
        [JsonProperty("enableLocal", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? EnableLocal { get; set; } = false; 
        [JsonProperty("enableRemote", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool? EnableRemote { get; set; } = false; 
        [JsonProperty("backgroundColor", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public string? BackgroundColor { get; set; } = "#ffffff"; // Default white
    }
}
