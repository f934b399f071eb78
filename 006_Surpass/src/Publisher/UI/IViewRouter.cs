/*
 * Declares the operations callers use to open the application window, the publish and import
 * wizards, and error, report and file dialogs, without depending on how any of them is displayed.
 * The file dialog methods return a bool and pass the file name by reference.
 */
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Views._ImportWizardInternals;
using Surpass.Publisher.UI.Views.Dialogs;
using Surpass.Publisher.UI.Wizards;

namespace Surpass.Publisher.UI;

public interface IViewRouter
{
    void ShowAppWindow();
    void ShowPublishItemsWizard(
        IEnumerable<PublishingItem> items,
        IEnumerable<long> scoredItemsIds,
        IEnumerable<ItemReference> itemsReferences);
    void ShowPublishAdaptiveTestWizard(AdaptiveTestContent adaptiveTest);
    void ShowExportReportDialog(IEnumerable<Export.ItemExportReport> report);
    void ShowCheckedUpdatesDialog();
    /// <summary>
    /// A ref parameter carries the caller's starting file name into the dialog and any changed name
    /// back out.
    /// </summary>
    bool ShowExportPackageSaveDialog(ref string fileName);
    bool ShowAnonymisationCsvSelectDialog(ref string fileName);
    bool ShowAnonymisationCsvTemplateDownloadDialog(ref string fileName);
    /// <summary>
    /// Unlike the other file dialogs, this uses out, so the caller supplies no starting name and
    /// the implementation must assign one.
    /// </summary>
    bool ShowExportReportSaveDialog(out string fileName);
    bool ShowImportReportSaveDialog(ref string fileName);
    /// <summary>
    /// Returns the progress dialog rather than showing it, so the caller holds it for later use.
    /// </summary>
    IExportExamsProgressDialog CreateExportExamsProgressDialog();
    void ShowErrorDialog(string errorMessage);
    void ShowMissingCandidateReferencesErrorDialog(IEnumerable<string> missingCandidateReferences);
    bool ShowImportXlsxTemplateDownloadDialog(ref string fileName);
    bool ShowImportSourcePackageSelectDialog(ref string fileName);
    void ShowImportWizard(Features.SpreadsheetImport.Subject subjectName, bool addImportedItemsToList, string path);
    void ShowImportReportDialog(Import.ImportResult report);
}
