/*
 * Produces StemComponent values from multimedia component resources, through the shared generic
 * mapper, or from OAPI item set stem components typed by a content-type string.
 */
using System;
using System.Collections.Generic;
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.SyreRia;

internal class MapStemComponent
{
    public static StemComponent FromResource(MultimediaComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return MapMultimediaComponent.FromResource<StemComponent>(resource, mediaMetadata);
    }

    public static StemComponent FromResource(StemComponentOapiResource resource)
    {
        // RichText content goes to Text and MathMl content goes to MathMl. Any other type,
        // including null, throws NotSupportedException.
        return resource.ContentType switch
        {
            "RichText" => new StemComponent { Text = resource.Content },
            "MathMl" => new StemComponent { MathMl = resource.Content },
            _ => throw new NotSupportedException("Item set stem component of type " + resource.ContentType + " is not supported")
        };
    }
}
