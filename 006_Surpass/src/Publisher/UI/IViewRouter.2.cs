/*
 * Opens the Publisher's windows, wizards and dialogs, so callers depend on this contract rather
 * than on concrete views. The void methods show a window, wizard or report. The bool file-dialog
 * methods return a success flag and hand the file name back through ref, which also lets a value
 * go in, or through out.
 */
using System.Collections.Generic;
using Surpass.Import;
using Surpass.Export;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.Features.ScriptsHtmlExport;

namespace Surpass.Publisher.UI;

public interface IViewRouter
{
    void ShowAppWindow();

    void ShowPublishItemsWizard(IEnumerable<PublishingItem> items, IEnumerable<long> scoredItemsIds, IEnumerable<ItemReference> itemsReferences);

    void ShowPublishAdaptiveTestWizard(AdaptiveTestContent adaptiveTest);

    void ShowExportReportDialog(IEnumerable<ItemExportReport> report);

    void ShowCheckedUpdatesDialog();

    bool ShowExportPackageSaveDialog(ref string fileName);

    bool ShowAnonymisationCsvSelectDialog(ref string fileName);

    bool ShowAnonymisationCsvTemplateDownloadDialog(ref string fileName);

    bool ShowExportReportSaveDialog(out string fileName);

    bool ShowImportReportSaveDialog(ref string fileName);

    /// <summary>
    /// Returns the dialog instead of showing it, so the caller can take its Progress and
    /// CancellationToken before calling ShowDialog.
    /// </summary>
    IExportExamsProgressDialog CreateExportExamsProgressDialog();

    void ShowErrorDialog(string errorMessage);

    void ShowMissingCandidateReferencesErrorDialog(IEnumerable<string> missingCandidateReferences);

    bool ShowImportXlsxTemplateDownloadDialog(ref string fileName);

    bool ShowImportSourcePackageSelectDialog(ref string fileName);

    void ShowImportWizard(Subject subjectName, bool addImportedItemsToList, string path);

    void ShowImportReportDialog(ImportResult report);
}
