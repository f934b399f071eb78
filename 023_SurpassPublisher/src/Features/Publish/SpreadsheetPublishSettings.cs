namespace Surpass.Publisher.Features.Publish;

/// <summary>
/// Publish settings to Spreadsheet format
/// </summary>
public record SpreadsheetPublishSettings : PublishSettings
{
    /// <summary>
    /// Items to publish
    /// </summary>
    public IEnumerable<long> ItemIds { get; set; }

    /// <summary>
    /// Settings for selection of included item from item content
    /// </summary>
    public ItemContent ContentSettings { get; set; }

    /// <summary>
    /// No item ids by default, so nothing is exported until ids are set.
    /// </summary>
    public SpreadsheetPublishSettings()
    {
        ItemIds = [];
        ContentSettings = new ItemContent();
    }

    /// <summary>
    /// Fixed by the type and cannot be set.
    /// </summary>
    public override PublishFormat Format => PublishFormat.Spreadsheet;
}
