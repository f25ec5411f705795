using System.Collections.Generic;
using Brisatra.Core.Models;

namespace Brisatra.Core.Services.Validation;

/// <summary>
/// Severity classification for validation findings.
/// </summary>
public enum ValidationSeverity {
  /// <summary>
  /// Ordered least to most severe, with underlying values 0 to 2.
  /// </summary>
  Info,
  Warning,
  Error
}
/// <summary>
/// Read-only check against a <see cref="UISchema"/>.
/// </summary>
public interface IValidationRule {
  /// <summary>
  /// Must not modify the schema; yields nothing when it passes.
  /// </summary>
  IEnumerable<ValidationIssue> Validate(UISchema schema);
}
