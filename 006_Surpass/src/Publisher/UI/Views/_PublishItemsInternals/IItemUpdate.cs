/*
 * Sets one item's selection flag and attempts to set its scored flag.
 */
namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

public interface IItemUpdate
{
    void UpdateIsSelected(bool value);

    void TryUpdateIsScored(bool value);
}
