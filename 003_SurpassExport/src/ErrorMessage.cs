namespace Surpass.Export;

/// <summary>
///     Represents an error that may have ocurred during export.
/// </summary>
public record ErrorMessage(ErrorLevel Level, string Message);
