using System;

namespace Brisatra.Core.Constants;

/// <summary>
/// Schema version constants.
/// </summary>
public static class SchemaVersion {
  /// <summary>Current schema version.</summary>
  public static readonly Version CURRENT = new(2, 5, 0);

  /// <summary>Convenience string representation for serialization.</summary>
  public static readonly string CURRENT_STRING = CURRENT.ToString();
}
