/*
 * Sets the selected or scored flag on all highlighted items with one call.
 */
namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public interface IHighlightedItemsBulkUpdate
    {
        void UpdateIsSelected(bool value);

        void UpdateIsScored(bool value);
    }
}
