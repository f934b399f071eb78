/*
 * Opens the publisher's windows and file dialogs and ties each window's dependencies to its
 * lifetime. For windows with a view model it creates a lifetime scope, resolves the model from
 * that scope and builds the window through CreateWindow, which disposes the scope when the window
 * closes. Dialogs are owned by the active window, falling back to the application's main window.
 * All file pickers share one helper that both seeds and returns the chosen name. The export
 * progress dialog takes two calls: CreateExportExamsProgressDialog stores a scope and model in
 * fields, and the returned object's ShowDialog uses them and then clears them.
 */
using CommunityToolkit.Mvvm.Messaging;

using Microsoft.Win32;

using Surpass.DependencyInjection;
using Surpass.Export;
using Surpass.Import;
using Surpass.Publisher.Features;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.UI.Views;
using Surpass.Publisher.UI.Windows;
using Surpass.Publisher.UI.Windows.ImportWizard;

using System.Windows;

namespace Surpass.Publisher.UI;

public class ViewRouter : IViewRouter, IExportExamsProgressDialog
{
    private readonly IGenericFactory _factory;
    /// <summary>
    /// These two fields hold values only between CreateExportExamsProgressDialog and the explicit
    /// ShowDialog; outside that span they are null.
    /// </summary>
    private LifetimeScope _exportExamsProgressViewModelLifetimeScope = null!;
    private ExportExamsProgressViewModel _exportExamsProgressViewModel = null!;

    public ViewRouter(IGenericFactory factory)
    {
        _factory = factory;
    }

    /// <summary>
    /// The main window is modeless and has no owner, so its scope stays alive until the window
    /// itself is closed.
    /// </summary>
    public void ShowAppWindow()
    {
        var lifetimeScope = _factory.CreateLifetimeScope();
        var mainWindowViewModel = _factory.Create<MainWindowModel>(lifetimeScope);

        var window = CreateWindow<MainWindow>(lifetimeScope, owner: null, model: mainWindowViewModel);
        window.Show();
    }

    public void ShowPublishItemsWizard(
        IEnumerable<PublishingItem> items,
        IEnumerable<long> scoredItemsIds,
        IEnumerable<ItemReference> itemsReferences)
    {
        // Prevent memory leaks by waiting until window disappears
        // before releasing all lifetime-scoped dependencies
        var lifetimeScope = _factory.CreateLifetimeScope();

        var vm = _factory.Create<PublishWizardViewModel>(lifetimeScope);
        vm.InitializeToPublishItems(items, scoredItemsIds, itemsReferences, "", PublishFormat.SyreRiaQtiItems);

        var parentWindow = GetParentWindow();
        var wizardWindow = CreateWindow<PublishWizardWindow>(lifetimeScope, parentWindow, vm);

        // ShowDialog blocks until the wizard closes, and by the time it returns the Closed handler
        // has already disposed the scope and every scoped dependency of the view model.
        wizardWindow.ShowDialog();
    }

    public void ShowPublishAdaptiveTestWizard(AdaptiveTestContent test)
    {
        // Prevent memory leaks by waiting until window disappears
        // before releasing all lifetime-scoped dependencies
        var lifetimeScope = _factory.CreateLifetimeScope();

        var vm = _factory.Create<PublishWizardViewModel>(lifetimeScope);
        vm.InitializeToPublishAdaptiveTest(test, "");

        var parentWindow = GetParentWindow();
        var wizardWindow = CreateWindow<PublishWizardWindow>(lifetimeScope, parentWindow, vm);

        wizardWindow.ShowDialog();
    }

    public void ShowExportReportDialog(IEnumerable<ItemExportReport> report)
    {
        // Prevent memory leaks by waiting until window disappears
        // before releasing all lifetime-scoped dependencies
        var lifetimeScope = _factory.CreateLifetimeScope();

        // The report is handed to the factory together with the scope, so the view model gets it
        // alongside its resolved dependencies.
        var model = _factory.Create<PublishReportViewModel>(lifetimeScope, report);
        var parentWindow = GetParentWindow();

        var window = CreateWindow<PublishReportWindow>(lifetimeScope, parentWindow, model);

        window.ShowDialog();
    }

    public void ShowCheckedUpdatesDialog()
    {
        var lifetimeScope = _factory.CreateLifetimeScope();
        var parentWindow = GetParentWindow();

        // No model is given, so the window gets a null DataContext; the scope is created only so
        // that CreateWindow has something to dispose on close.
        var window = CreateWindow<CheckedUpdatesWindow>(lifetimeScope, parentWindow);

        window.ShowDialog();
    }

    public bool ShowExportPackageSaveDialog(ref string fileName)
    {
        const string title = "Save the publish package as";
        const string filter = "zip Archive (*.zip)|*.zip";

        return OpenFileDialog<SaveFileDialog>(ref fileName, title, filter);
    }

    public bool ShowAnonymisationCsvSelectDialog(ref string fileName)
    {
        const string title = "Select the anonymisation CSV";
        const string filter = "CSV UTF-8 (Comma delimited) (*.csv)|*.csv";

        return OpenFileDialog<OpenFileDialog>(ref fileName, title, filter);
    }

    public bool ShowAnonymisationCsvTemplateDownloadDialog(ref string fileName)
    {
        const string title = "Save the anonymisation CSV template as";
        const string filter = "CSV UTF-8 (Comma delimited) (*.csv)|*.csv";

        return OpenFileDialog<SaveFileDialog>(ref fileName, title, filter);
    }

    public bool ShowExportReportSaveDialog(out string fileName)
    {
        const string title = "Save the publish report as";
        const string filter = "Text Documents (*.txt)|*.txt";

        // Unlike the ref variants, this dialog always opens with an empty file name, and on cancel
        // the caller receives that empty string.
        fileName = string.Empty;

        return OpenFileDialog<SaveFileDialog>(ref fileName, title, filter);
    }

    public bool ShowImportReportSaveDialog(ref string fileName)
    {
        const string title = "Save the import report as";
        const string filter = "CSV UTF-8 (Comma delimited) (*.csv)|*.csv";

        return OpenFileDialog<SaveFileDialog>(ref fileName, title, filter);
    }

    public void ShowErrorDialog(string errorMessage)
    {
        var owner = GetParentWindow();

        MessageBox.Show(owner, errorMessage, "Error", MessageBoxButton.OK, MessageBoxImage.Error);
    }

    public void ShowMissingCandidateReferencesErrorDialog(IEnumerable<string> missingCandidateReferences)
    {
        var parentWindow = GetParentWindow();
        // Built directly rather than through CreateWindow, because this window takes a constructor
        // argument and CreateWindow requires a parameterless one; no lifetime scope is involved.
        var dialwindow = new MissingCandidateReferencesErrorWindow(missingCandidateReferences)
        {
            Owner = parentWindow
        };

        dialwindow.ShowDialog();
    }

    public bool ShowImportXlsxTemplateDownloadDialog(ref string fileName)
    {
        const string title = "Save the spreadsheet XLSX template as";
        const string filter = "Excel Files (*.xlsx)|*.xlsx";

        return OpenFileDialog<SaveFileDialog>(ref fileName, title, filter);
    }

    public bool ShowImportSourcePackageSelectDialog(ref string fileName)
    {
        const string title = "Select Import File (.zip or .xlsx)";
        const string filter = "ZIP or Excel Files (*.zip;*.xlsx)|*.zip;*.xlsx";

        return OpenFileDialog<OpenFileDialog>(ref fileName, title, filter);
    }

    public void ShowImportWizard(Subject subject, bool addImportedItemsToList, string path)
    {
        // Prevent memory leaks by waiting until window disappears
        // before releasing all lifetime-scoped dependencies
        var lifetimeScope = _factory.CreateLifetimeScope();

        var vm = _factory.Create<ImportWizardViewModel>(lifetimeScope);
        // The import settings are built here from the caller's subject and flag and passed in with
        // the path before the window exists.
        vm.InitializeValidation(
            path,
            new Features.SpreadsheetImport.ImportSettings
            {
                Subject = subject,
                AddImportedItemsToList = addImportedItemsToList,
            });

        var parentWindow = GetParentWindow();
        var wizardWindow = CreateWindow<ImportWizardWindow>(lifetimeScope, parentWindow, vm);

        wizardWindow.ShowDialog();
    }

    public void ShowImportReportDialog(ImportResult report)
    {
        // Prevent memory leaks by waiting until window disappears
        // before releasing all lifetime-scoped dependencies
        var lifetimeScope = _factory.CreateLifetimeScope();

        var model = _factory.Create<ImportReportViewModel>(lifetimeScope, report);
        var parentWindow = GetParentWindow();

        var window = CreateWindow<ImportReportWindow>(lifetimeScope, parentWindow, model);

        window.ShowDialog();
    }

    public IExportExamsProgressDialog CreateExportExamsProgressDialog()
    {
        // Returns this, so the caller reaches Progress, CancellationToken and ShowDialog through
        // IExportExamsProgressDialog; a second call before ShowDialog replaces the stored scope
        // and model.
        _exportExamsProgressViewModelLifetimeScope = _factory.CreateLifetimeScope();
        _exportExamsProgressViewModel = _factory.Create<ExportExamsProgressViewModel>(_exportExamsProgressViewModelLifetimeScope);

        return this;
    }

    /// <summary>
    /// The view model itself is the IProgress sink that receives the exporter's reports.
    /// </summary>
    IProgress<Features.ScriptsHtmlExport.ExportProgress> IExportExamsProgressDialog.Progress => _exportExamsProgressViewModel;

    /// <summary>
    /// The token comes from the view model, so cancellation starts from the model rather than from
    /// this router.
    /// </summary>
    CancellationToken IExportExamsProgressDialog.CancellationToken => _exportExamsProgressViewModel.CancellationToken;

    void IExportExamsProgressDialog.ShowDialog()
    {
        var parentWindow = GetParentWindow();
        var window = CreateWindow<ExportExamsProgressWindow>(_exportExamsProgressViewModelLifetimeScope, parentWindow, _exportExamsProgressViewModel);

        // Blocks until the window closes; the Closed handler has then disposed the stored scope,
        // and the fields are cleared so the next CreateExportExamsProgressDialog starts fresh.
        window.ShowDialog();

        _exportExamsProgressViewModelLifetimeScope = null!;
        _exportExamsProgressViewModel = null!;
    }

    /// <summary>
    /// fileName seeds the dialog and receives the chosen path. If ShowDialog returns false or null,
    /// fileName is left unchanged and false is returned. The constraint admits any FileDialog with
    /// a parameterless constructor; the callers here use OpenFileDialog and SaveFileDialog.
    /// </summary>
    private static bool OpenFileDialog<TDialog>(ref string fileName, string title, string filter)
        where TDialog : FileDialog, new()
    {
        var dialog = new TDialog
        {
            Title = title,
            Filter = filter,
            FileName = fileName,
        };

        var parentWindow = GetParentWindow();

        if (dialog.ShowDialog(parentWindow) != true)
        {
            return false;
        }

        fileName = dialog.FileName;
        return true;
    }

    private static TWindow CreateWindow<TWindow>(
        LifetimeScope lifetimeScope,
        Window? owner,
        object? model = null)
        where TWindow : Window, new()
    {
        // A null owner, as ShowAppWindow passes, gives a top-level window.
        var window = new TWindow
        {
            DataContext = model,
            Owner = owner
        };

        // Prevent memory leaks by waiting until window disappears
        // before releasing all lifetime-scoped dependencies
        window.Closed += (_, _) => lifetimeScope.Dispose();

        return window;
    }

    /// <summary>
    /// Prefers the window that is currently active, so a dialog stacks above any modal window
    /// already open; otherwise it uses MainWindow, which can itself be null.
    /// </summary>
    private static Window? GetParentWindow()
    {
        return Application.Current.Windows
                   .OfType<Window>()
                   .FirstOrDefault(x => x.IsActive) ??
               Application.Current.MainWindow;
    }
}
