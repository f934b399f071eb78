/*
 * Builds stem components in two ways: from an item multimedia component through the generic
 * multimedia mapping, or from an item set stem resource whose content type picks which field gets
 * the content.
 */
using System;
using System.Collections.Generic;
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.Spreadsheet;

internal static class MapStemComponent
{
    public static StemComponent FromResource(
        MultimediaComponentResource resource,
        Dictionary<long, MediaMetadata> mediaMetadata
    )
    {
        return MapMultimediaComponent.FromResource<StemComponent>(resource, mediaMetadata);
    }

    public static StemComponent FromResource(StemComponentOapiResource resource)
    {
        // "RichText" fills Text and "MathMl" fills MathMl. Any other content type, including null,
        // throws NotSupportedException.
        return resource.ContentType switch
        {
            "RichText" => new StemComponent() { Text = resource.Content },
            "MathMl" => new StemComponent() { MathMl = resource.Content },
            _ => throw new NotSupportedException(
                "Item set stem component of type "
                    + resource.ContentType
                    + " is not supported"
            ),
        };
    }
}
