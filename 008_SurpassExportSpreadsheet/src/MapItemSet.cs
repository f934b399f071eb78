/*
 * Builds an exported item set from an item set resource, using the version string supplied by the
 * caller rather than one read from the resource.
 */
using System.Collections.Generic;
using System.Linq;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.Spreadsheet;

public static class MapItemSet
{
    public static ItemSet FromResource(
        ItemSetOapiResource resource,
        string version,
        Dictionary<long, MediaMetadata> mediaMetadata,
        IEnumerable<EnemyItem>? enemies = null,
        bool keepTextStyles = true)
    {
        // Stem components use the MapStemComponent overload that takes no media metadata, while
        // the IDs of media items and source materials must be keys in mediaMetadata. Tag groups
        // are mapped with true, where MapItem passes false, and null results are removed. Enemies
        // default to an empty sequence.
        return new ItemSet
        {
            Id = resource.Id,
            Name = resource.Name,
            PublishId = resource.Reference,
            Subject = MapSubject.FromResource(resource.Subject),
            StemComponents = resource.StemComponents.Select(MapStemComponent.FromResource).ToArray(),
            MediaItems = resource.MediaItems.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            SourceMaterials = resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
            TagGroups = resource.TagGroups.Select(x => MapTagGroup.FromResource(x, true))
                .Where(x => x is not null)
                .ToArray()!,
            EnemyItems = enemies ?? Enumerable.Empty<EnemyItem>(),
            ItemVersion = version,
            KeepTextStyles = keepTextStyles,
        };
    }
}
