namespace Brisatra.Core.Services.Validation;

/// <summary>
/// A finding of an <see cref="IValidationRule"/>; broadcast as a
/// <see cref="Models.ValidationIssueMessage"/>.
/// </summary>
public class ValidationIssue {
  /// <summary>Schema input GUID the rule fired against.</summary>
  public string ParamId { get; set; } = null!;

  /// <summary>Severity classification.</summary>
  public ValidationSeverity Severity { get; set; }

  /// <summary>Human-readable description of the validation issue.</summary>
  public string Message { get; set; } = null!;

  /// <summary>Rule-specific structured context, null when omitted.</summary>
  public object? Details { get; set; }
}
