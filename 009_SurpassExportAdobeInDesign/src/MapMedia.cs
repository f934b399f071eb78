/*
 * Builds an export Media from either SDK media shape, copying id and external id and attaching
 * metadata the caller has already looked up. The two overloads differ only in their input type.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.AdobeInDesign;

class MapMedia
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
