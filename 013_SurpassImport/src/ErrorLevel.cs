namespace Surpass.Import;

/// <summary>
/// Severity of a validation or import message, from least to most serious.
/// </summary>
public enum ErrorLevel
{
    Information,
    Warning,
    Error
}
