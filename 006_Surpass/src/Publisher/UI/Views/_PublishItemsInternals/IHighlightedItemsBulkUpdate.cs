/*
 * Applies one IsSelected or IsScored value to the highlighted items as a batch.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IHighlightedItemsBulkUpdate
{
    void UpdateIsSelected(bool value);

    void UpdateIsScored(bool value);
}
