/*
 * Named set of tag values; an unset TagValues is an empty array, so enumerating it yields nothing.
 */
using System;
using System.Collections.Generic;

namespace Surpass.Export.SyreRia;

public record class TagGroup
{
    public string Name { get; init; } = string.Empty;
    public IEnumerable<TagValue> TagValues { get; init; } = Array.Empty<TagValue>();
}
