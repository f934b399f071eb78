/*
 * Maps a tag group to its API resource; tag values are wrapped lazily, so the projection runs only
 * when TagValues is enumerated.
 */
using Surpass.Common.SurpassApi;

namespace Surpass.Import;

public static class MapItemTagGroupOapiResource
{
    public static ItemTagGroupOapiResource From(TagGroup source)
    {
        return new ItemTagGroupOapiResource()
        {
            Name = source.Name,
            TagValues = source.TagValues.Select(tagValue => new TagValueOapiResource { Value = tagValue }),
        };
    }
}
