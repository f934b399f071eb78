/*
 * Per-item counterpart: sets the selected flag and attempts the scored flag, returning nothing.
 */
namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    public interface IItemUpdate
    {
        void UpdateIsSelected(bool value);
        void TryUpdateIsScored(bool value);
    }
}
