namespace Brisatra.Schema.Constants
{
    /// <summary>
    /// Schema version constants
    /// </summary>
    public static class SchemaVersion
    {
        /// <summary>
        /// Current schema version (v1.4.2), as written into documents
        /// </summary>
        public static readonly string CURRENT_STRING = "1.4.2";
    }
}
