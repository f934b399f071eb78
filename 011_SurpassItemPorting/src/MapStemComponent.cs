/*
 * Maps stem components from either source: the detail resource reuses the generic multimedia
 * mapping, and the other resource is mapped by its content type.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

internal class MapStemComponent
{
    public static StemComponent FromResource(MultimediaComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return MapMultimediaComponent.FromResource<StemComponent>(resource, mediaMetadata);
    }

    public static StemComponent FromResource(StemComponentOapiResource resource)
    {
        // Only "RichText" and "MathMl" are accepted, and any other content type throws
        // NotSupportedException.
        return resource.ContentType switch
        {
            "RichText" => new StemComponent { Text = resource.Content },
            "MathMl" => new StemComponent { MathMl = resource.Content },
            _ => throw new NotSupportedException($"Item set stem component of type {resource.ContentType} is not supported"),
        };
    }
}
