using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Brisatra.Schema.Models
{
    /// <summary>
    /// Information about the current activation session
    /// </summary>
    public class SessionState
    {
        /// <summary>
        /// Unique identifier for this session
        /// </summary>
        [JsonProperty("sessionId")]
        public string? SessionId { get; set; }

        /// <summary>
        /// Whether the session is currently active/alive
        /// </summary>
        [JsonProperty("active")]
        public bool Active { get; set; }

        /// <summary>
        /// Current mode of operation (e.g., "design", "build", "analysis")
        /// </summary>
        [JsonProperty("mode")]
        public string? Mode { get; set; }

        /// <summary>
        /// Timestamp of the last update to this session state
        /// </summary>
        [JsonProperty("lastUpdate")]
        public DateTime LastUpdate { get; set; } = DateTime.UtcNow;
    }

    /// <summary>
    /// Current values for all input parameters (both Design and Runtime)
    /// </summary>
    public class RuntimeValues
    {
        /// <summary>
        /// Dictionary of parameter IDs to their current values
        /// </summary>
        [JsonProperty("values")]
        public Dictionary<string, object>? Values { get; set; }

        /// <summary>
        /// Timestamp when these values were last considered valid
        /// </summary>
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; } = DateTime.UtcNow;
    }

    /// <summary>
    /// A single validation issue found during schema-definition alignment check
    /// </summary>
    public class ValidationIssueMessage
    {
        /// <summary>
        /// ID of the parameter or element with the issue (null for log-level issues)
        /// </summary>
        [JsonProperty("paramId")]
        public string? ParamId { get; set; }

        /// <summary>
        /// Severity level: "error" (blocking), "warning" (non-blocking), or "info"
        /// </summary>
        [JsonProperty("severity")]
        public string? Severity { get; set; }

        /// <summary>
        /// Human-readable message describing the issue
        /// </summary>
        [JsonProperty("message")]
        public string? Message { get; set; }

        /// <summary>
        /// Additional details about the issue (optional, flexible structure)
        /// </summary>
        [JsonProperty("details", NullValueHandling = NullValueHandling.Ignore)]
        public object? Details { get; set; }
    }

    /// <summary>
    /// Complete set of parameters discovered in the currently open/active document
    /// </summary>
    public class DiscoveredParameters
    {
        /// <summary>
        /// Session identifier for the discovery operation
        /// </summary>
        [JsonProperty("sessionId")]
        public string? SessionId { get; set; }

        /// <summary>
        /// Timestamp when discovery was performed
        /// </summary>
        [JsonProperty("timestamp")]
        public DateTime Timestamp { get; set; } = DateTime.UtcNow;

        /// <summary>
        /// All input parameters found in the document
        /// </summary>
        [JsonProperty("inputs")]
        public List<DiscoveredInput> Inputs { get; set; } = new List<DiscoveredInput>();

        /// <summary>
        /// All output parameters found in the document
        /// </summary>
        [JsonProperty("outputs")]
        public List<DiscoveredOutput> Outputs { get; set; } = new List<DiscoveredOutput>();
    }
}
