/*
 * Two publish-settings records, one per spreadsheet format, each fixing its Format and carrying
 * the item ids to publish.
 */
using System;
using System.Collections.Generic;

namespace Surpass.Publisher.Features.Publish
{
    public record SpreadsheetItemsPublishSettings : PublishSettings
    {
        public override PublishFormat Format => PublishFormat.SpreadsheetItems;

        /// <summary>
        /// Defaults to an empty array, so the ids are not null unless a caller assigns null.
        /// </summary>
        public IEnumerable<long> ItemIds { get; set; } = Array.Empty<long>();
    }

    public record SpreadsheetItemTagsPublishSettings : PublishSettings
    {
        public override PublishFormat Format => PublishFormat.SpreadsheetItemTags;

        public IEnumerable<long> ItemIds { get; set; } = Array.Empty<long>();
    }
}
