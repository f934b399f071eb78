namespace Surpass.Publisher.Features.Publish;

/// <summary>
/// Publish settings to Adobe InDesign format
/// </summary>
public record InDesignPublishSettings : PublishSettings
{
    /// <summary>
    /// Items to publish, in order, with their types
    /// </summary>
    public IEnumerable<ItemReference> ItemReferences { get; set; } = [];

    /// <summary>
    /// Fixed by the type and cannot be set.
    /// </summary>
    public override PublishFormat Format => PublishFormat.AdobeInDesign;
}
