/*
 * A tag group as listed by the tag group API.
 */
using System;

namespace Surpass.Api.Oapi.TagGroups;

public record TagGroup
{
    public required string Name { get; init; }

    public required TagValue[] TagValues { get; init; }
     = Array.Empty<TagValue>();
}
