namespace Surpass.Export;

/// <summary>
///     Contains information on an error that may have ocurred during export.
/// </summary>
public record ItemExportReport
{
    /// <summary>
    ///     Creates a new report for an exported item.
    /// </summary>
    /// <param name="publishId">The id of the item where the error occured.</param>
    /// <param name="errors">All errors that ocurred while exporting the item.</param>
    public ItemExportReport(string publishId, IEnumerable<ErrorMessage> errors)
    {
        PublishId = publishId;
        Errors = errors;
        // Computed once here. Only Error-level messages make the item fail, so a report holding
        // only other levels still counts as a success. The errors sequence is enumerated here and
        // again by readers of Errors.
        IsSuccess = !errors.Any(x => x.Level == ErrorLevel.Error);
    }

    /// <summary>
    ///     Gets the id of the item where the error occured.
    /// </summary>
    public string PublishId { get; }

    /// <summary>
    ///     Gets all errors that ocurred while exporting the item.
    /// </summary>
    public IEnumerable<ErrorMessage> Errors { get; }

    /// <summary>
    ///     Gets a value which indicates whether the item was exported without errors
    /// </summary>
    public bool IsSuccess { get; }
}
