#if NETCOREAPP
namespace Surpass.Publisher.Features.Publish {
    /// <summary>
    /// Represents publishing settings for QTI items format.
    /// </summary>
    public record QtiItemsPublishSettings : QtiPublishSettings {
        /// <inheritdoc/>
        public override PublishFormat Format => PublishFormat.SyreRiaQtiItems;
        /// <summary>
        /// Lists references (e.g., id and version) to items that will be published.
        /// </summary>
        public IEnumerable<ItemReference> ItemReferences { get; set; } = Array.Empty<ItemReference>();
        /// <summary>
        /// Identifies items that will be included in the score scaling.
        /// </summary>
        public IEnumerable<long> ScoredItemsIds { get; set; } = Array.Empty<long>();
    }
}
#endif
