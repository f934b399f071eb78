namespace Surpass.Import;

/// <summary>
/// A media path as written in the spreadsheet, relative to the package root.
/// </summary>
public record RawMediaReference(string RelativePath);
