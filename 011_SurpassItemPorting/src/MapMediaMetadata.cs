/*
 * Keeps only the name and file extension of a detailed media resource as MediaMetadata.
 */
using SurpassApiSdk.DataContracts.Media;

namespace Surpass.ItemPorting
{
    internal class MapMediaMetadata
    {
        public static MediaMetadata FromResource(MediaDetailedResource resource)
        {
            return new MediaMetadata
            {
                Name = resource.Name,
                FileExtension = resource.FileExtension,
            };
        }
    }
}
