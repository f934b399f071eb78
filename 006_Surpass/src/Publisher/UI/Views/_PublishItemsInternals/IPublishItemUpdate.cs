/*
 * Declares two update contracts for the selected and scored flags, one acting on a single item and
 * one acting in bulk on highlighted items.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IItemUpdate
{
    void UpdateIsSelected(bool value);
    void TryUpdateIsScored(bool value);
}

public interface IHighlightedItemsBulkUpdate
{
    void UpdateIsSelected(bool value);
    void UpdateIsScored(bool value);
}
