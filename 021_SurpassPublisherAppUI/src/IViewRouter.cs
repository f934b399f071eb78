/*
 * Declares the calls view models use to open the app window, the publish wizards and the report,
 * update, save and error dialogs. It also declares the enum for where a navigation tab header
 * sits.
 */
using Surpass.ItemPorting;

namespace Surpass.Publisher.App.UI
{
    public interface IViewRouter
    {
        void ShowAppWindow();
        void ShowPublishItemsWizard(IEnumerable<PublishingItem> items, IEnumerable<long> scoredItemsIds);
        void ShowPublishAdaptiveTestWizard(AdaptiveTestContent adaptiveTest);
        void ShowExportReportDialog(IEnumerable<ItemExportReport> report);
        void ShowCheckedUpdatesDialog();
        /// <summary>
        /// fileName is passed by ref, so the caller supplies a starting name and may get a
        /// different one back; the report save dialog uses out and takes no starting name.
        /// </summary>
        bool ShowExportPackageSaveDialog(ref string fileName);
        bool ShowExportReportSaveDialog(out string fileName);
        void ShowErrorDialog(string errorMessage);
    }
}

namespace Surpass.Publisher.App.UI.MainView
{
    public enum NavigationTabHeaderPosition
    {
        Start,
        End,
    }
}
