/*
 * Reduces a detailed media resource to the name and file extension that are kept as MediaMetadata
 * for export.
 */
using SurpassApiSdk.DataContracts.Media;

namespace Surpass.Export.SyreRia;

internal class MapMediaMetadata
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
