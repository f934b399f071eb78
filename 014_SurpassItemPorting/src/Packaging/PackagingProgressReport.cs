namespace Surpass.Export.Packaging;

/// <summary>
/// Represents information about the progress of export package creation.
/// </summary>
/// <param name="PercentCompleted">
/// Number (0-100) that represents the percentage of the package building that has been completed.
/// </param>
public record PackagingProgressReport(int PercentCompleted);
