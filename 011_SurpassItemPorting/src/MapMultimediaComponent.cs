/*
 * Maps a multimedia component's text, MathML and media into MultimediaComponent or a subtype such
 * as StemComponent through one generic method.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

internal class MapMultimediaComponent
{
    public static MultimediaComponent FromResource(MultimediaBaseComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return FromResource<MultimediaComponent>(resource, mediaMetadata);
    }

    /// <summary>
    /// Empty strings become null. Media is mapped only when present, and it then needs an id found
    /// in the metadata dictionary, or the call throws.
    /// </summary>
    internal static T FromResource<T>(MultimediaBaseComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata) where T : MultimediaComponent, new()
    {
        return new()
        {
            Text = !string.IsNullOrEmpty(resource.Text) ? resource.Text : null,
            MathMl = !string.IsNullOrEmpty(resource.MathMl) ? resource.MathMl : null,
            Media = resource.Media != null ? MapMedia.FromResource(resource.Media, mediaMetadata[resource.Media.Id!.Value]) : null
        };
    }
}
