/*
 * Two overloads build a Media from an id, an external id and metadata supplied by the caller. The
 * detail-resource overload throws if its id is null, and the other takes its id as given.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

internal class MapMedia
{
    public static Media FromResource(MediaItemDetailResource mediaResource, MediaMetadata metadata)
    {
        return new Media
        {
            Id = mediaResource.Id!.Value,
            ExternalId = mediaResource.ExternalId,
            Metadata = metadata
        };
    }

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
