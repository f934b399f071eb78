/*
 * A named tag group with its values. Both are init-only and start empty.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.Features.Publish;

public record TagGroup
{
    public string Name { get; init; }

    public IEnumerable<string> Values { get; init; }

    public TagGroup()
    {
        Name = string.Empty;
        Values = [];
    }
}
