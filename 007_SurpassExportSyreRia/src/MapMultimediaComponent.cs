/*
 * Maps a multimedia component resource to MultimediaComponent or a subclass, through one generic
 * method that other component mappers share.
 */
using System.Collections.Generic;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.SyreRia;

internal class MapMultimediaComponent
{
    public static MultimediaComponent FromResource(MultimediaBaseComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return FromResource<MultimediaComponent>(resource, mediaMetadata);
    }

    internal static T FromResource<T>(MultimediaBaseComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata) where T : MultimediaComponent, new()
    {
        // Empty text or MathML becomes null. Media is mapped only when present, and its metadata
        // must then be in mediaMetadata under the media id.
        return new T
        {
            Text = !string.IsNullOrEmpty(resource.Text) ? resource.Text : null,
            MathMl = !string.IsNullOrEmpty(resource.MathMl) ? resource.MathMl : null,
            Media = resource.Media is not null ? MapMedia.FromResource(resource.Media, mediaMetadata[resource.Media.Id]) : null
        };
    }
}
