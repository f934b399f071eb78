/*
 * The name and reference of the subject an item belongs to.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public record Subject
{
    public string Reference { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
}
