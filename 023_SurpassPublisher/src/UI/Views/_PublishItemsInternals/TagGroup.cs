/*
 * A named tag group with its values, read when deciding default scoring.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public record TagGroup
{
    public string Name { get; init; } = string.Empty;
    public IEnumerable<string> Values { get; init; } = [];
}
