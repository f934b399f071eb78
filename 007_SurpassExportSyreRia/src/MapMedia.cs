/*
 * Builds the exported Media from either of two media resource kinds, copying the id and external
 * id and attaching metadata that the caller has already looked up.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.SyreRia;

internal class MapMedia
{
    public static Media FromResource(MediaItemDetailResource mediaResource, MediaMetadata metadata)
    {
        return new Media
        {
            Id = mediaResource.Id,
            ExternalId = mediaResource.ExternalId,
            Metadata = metadata
        };
    }

    /// <summary>
    /// Does the same mapping for the OAPI media resource type.
    /// </summary>
    public static Media FromResource(MediaOapiResource mediaResource, MediaMetadata metadata)
    {
        return new Media
        {
            Id = mediaResource.Id,
            ExternalId = mediaResource.ExternalId,
            Metadata = metadata
        };
    }
}
