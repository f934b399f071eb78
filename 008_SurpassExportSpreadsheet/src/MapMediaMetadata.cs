/*
 * Keeps only the name and file extension of a detailed media resource as export metadata.
 */
using SurpassApiSdk.DataContracts.Media;

namespace Surpass.Export.Spreadsheet;

internal static class MapMediaMetadata
{
    public static MediaMetadata FromResource(MediaDetailedResource resource) =>
        new() { Name = resource.Name, FileExtension = resource.FileExtension };
}
