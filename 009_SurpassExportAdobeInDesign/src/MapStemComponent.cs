/*
 * Builds stem components from three SDK shapes. Multimedia components reuse the shared multimedia
 * mapping. Supporting content and item set stem components fill one field chosen by content type,
 * and unsupported content types throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item;
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.AdobeInDesign;

class MapStemComponent
{
    public static StemComponent FromResource(MultimediaComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        return MapMultimediaComponent.FromResource<StemComponent>(resource, mediaMetadata);
    }

    public static StemComponent FromResource(SupportingContentComponentResource resource, Dictionary<long, MediaMetadata> mediaMetadata)
    {
        // Unlike the multimedia path, empty text or MathML is kept as is, and a Media component
        // whose media is null falls to the throwing arm.
        var component = resource.ContentType switch
        {
            ContentTypeKey.RichText => new StemComponent { Text = resource.Text },
            ContentTypeKey.MathMl => new StemComponent { MathMl = resource.MathMl },
            ContentTypeKey.Media when resource.Media is not null => new StemComponent 
            {
                Media = MapMedia.FromResource(resource.Media, mediaMetadata[resource.Media.Id])
            },
            _ => throw new NotSupportedException($"Supporting content component of type {resource.ContentType} is not supported")
        };

        return component;
    }
    
    public static StemComponent FromResource(StemComponentOapiResource resource)
    {
        // The content type is matched as a case-sensitive string, so "richtext" throws; the single
        // Content field fills either Text or MathMl.
        var component = resource.ContentType switch
        {
            "RichText" => new StemComponent { Text = resource.Content },
            "MathMl" => new StemComponent { MathMl = resource.Content },
            _ => throw new NotSupportedException($"Item set stem component of type {resource.ContentType} is not supported")
        };

        return component;
    }
}
