/*
 * Builds the export media record from either an item detail media resource or an API media
 * resource. Each overload copies the id and external id and attaches metadata the caller has
 * already looked up.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk;
using SurpassApiSdk.DataContracts.Item.Details;
using SurpassApiSdk.DataContracts.Media;

namespace Surpass.Export.Spreadsheet;

internal static class MapMedia
{
    public static Media FromResource(
        MediaItemDetailResource mediaResource,
        MediaMetadata metadata
    ) =>
        new()
        {
            Id = mediaResource.Id,
            ExternalId = mediaResource.ExternalId,
            Metadata = metadata
        };

    /// <summary>
    /// Same mapping as above, for the API media resource type.
    /// </summary>
    public static Media FromResource(
        MediaOapiResource mediaResource,
        MediaMetadata metadata
    ) =>
        new()
        {
            Id = mediaResource.Id,
            ExternalId = mediaResource.ExternalId,
            Metadata = metadata
        };
}
