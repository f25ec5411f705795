using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Configuration for how an input's value is sourced.
    /// Allows inputs to be marked as computed/derived without modifying DiscoveredInput.
    /// </summary>
    public class InputSource
    {
        /// <summary>
        /// How value is sourced: "manual" or "computed"
        /// Manual inputs are editable, computed inputs are read-only and auto-updated
        /// </summary>
        [JsonProperty("kind")]
        public string? Kind { get; set; }

        /// <summary>
        /// Source key resolved by runtime integrator
        /// Format depends on source type:
        /// - External: "ext:{outputId}"
        /// - Local: "calc:{inputId}" or "fn:{functionId}"
        /// </summary>
        [JsonProperty("key")]
        public string? Key { get; set; }

        /// <summary>
        /// Client-specific configuration payload (optional)
        /// Allows private clients to attach bridge/binding information without type changes
        /// </summary>
        [JsonProperty("client", NullValueHandling = NullValueHandling.Ignore)]
        public object? Client { get; set; }
    }
}
