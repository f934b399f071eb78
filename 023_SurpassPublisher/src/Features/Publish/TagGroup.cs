/*
 * Names a tag group and its values; both start empty rather than null.
 */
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
