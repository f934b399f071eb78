/*
 * One tag group with its id, name and tag values, which default to empty.
 */
namespace Surpass.Api.Oapi.TagGroups;

public record TagGroup
{
    public long Id { get; init; }

    public string Name { get; init; } = string.Empty;

    public IEnumerable<TagValue> TagValues { get; init; } = [];
}
