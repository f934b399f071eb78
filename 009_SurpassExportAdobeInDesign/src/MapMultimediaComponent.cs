/*
 * Turns an SDK multimedia component into an export component, or a subclass of it, and normalises
 * empty text and MathML to null. Media is attached with metadata looked up by the media id.
 */
using System.Collections.Generic;
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.AdobeInDesign;

class MapMultimediaComponent
{
    public static MultimediaComponent FromResource(MultimediaBaseComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return FromResource<MultimediaComponent>(resource, mediaMetadata);
    }

    internal static T FromResource<T>(MultimediaBaseComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
        where T : MultimediaComponent, new()
    {
        var component = new T
        {
            Text = !string.IsNullOrEmpty(resource.Text) ? resource.Text : null,
            MathMl = !string.IsNullOrEmpty(resource.MathMl) ? resource.MathMl : null,
            Media = resource.Media != null ? MapMedia.FromResource(resource.Media, mediaMetadata[resource.Media.Id]) : null,
        };

        return component;
    }
}
