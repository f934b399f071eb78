/*
 * Copies a detailed media resource's name and file extension into a MediaMetadata record.
 */
using SurpassApiSdk.DataContracts.Media;

namespace Surpass.Export.AdobeInDesign;

class MapMediaMetadata
{
    public static MediaMetadata FromResource(MediaDetailedResource resource)
    {
        return new MediaMetadata
        {
            Name = resource.Name,
            FileExtension = resource.FileExtension
        };
    }
}
