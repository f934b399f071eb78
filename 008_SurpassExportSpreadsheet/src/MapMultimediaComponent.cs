/*
 * Maps a multimedia component resource to an export component, with a generic overload that lets
 * subclasses reuse the same field mapping.
 */
using System.Collections.Generic;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.Spreadsheet;

internal static class MapMultimediaComponent
{
    public static MultimediaComponent FromResource(
        MultimediaBaseComponentResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata
    )
    {
        return FromResource<MultimediaComponent>(resource, mediaMetadata);
    }

    /// <summary>
    /// T must derive from MultimediaComponent and have a parameterless constructor, as
    /// StemComponent does.
    /// </summary>
    internal static T FromResource<T>(
        MultimediaBaseComponentResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata
    )
        where T : MultimediaComponent, new()
    {
        // Null or empty Text and MathMl become null rather than empty strings. Attached media must
        // have an Id that is a key in mediaMetadata, or the cast or lookup throws.
        return new T
        {
            Text = !string.IsNullOrEmpty(resource.Text) ? resource.Text : null,
            MathMl = !string.IsNullOrEmpty(resource.MathMl) ? resource.MathMl : null,
            Media =
                resource.Media != null
                    ? MapMedia.FromResource(
                        resource.Media,
                        mediaMetadata[(long)resource.Media.Id!]
                    )
                    : null
        };
    }
}
