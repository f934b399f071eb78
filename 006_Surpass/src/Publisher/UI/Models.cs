/*
 * Records naming an item by id and subject reference, and a referenced item list.
 */
namespace Surpass.Publisher.UI;

public record PublishingItem(long Id, string SubjectReference);

public record ItemListContent(string ItemListRef, IEnumerable<PublishingItem> Items)
{
}
