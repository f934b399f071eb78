/*
 * Opens the application's windows and file dialogs for callers that only know the IViewRouter
 * interface. Each window gets a fresh lifetime scope from the factory, its view model is created
 * in that scope, and CreateWindow disposes the scope when the window closes. Modal windows are
 * owned by the currently active window, or by the application's main window when none is active.
 * Export progress takes two calls: CreateExportExamsProgressDialog stores a scope and view model
 * in fields and returns this object, whose Progress, CancellationToken and ShowDialog then work on
 * that stored pair until ShowDialog clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using Surpass.DependencyInjection;
using Surpass.Export;
using Surpass.Import;
using Surpass.Publisher.Features;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.Features.ScriptsHtmlExport;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.UI.Windows;
using Surpass.Publisher.UI.Views;
using Surpass.Publisher.UI.Windows.ImportWizard;

namespace Surpass.Publisher.UI;

public class ViewRouter : IViewRouter, IExportExamsProgressDialog
{
    private readonly IGenericFactory _factory;

    /// <summary>
    /// Set by CreateExportExamsProgressDialog and cleared at the end of
    /// IExportExamsProgressDialog.ShowDialog; the progress window's Closed handler disposes it.
    /// </summary>
    private LifetimeScope? _exportExamsProgressViewModelLifetimeScope;

    private ExportExamsProgressViewModel? _exportExamsProgressViewModel;

    public ViewRouter(IGenericFactory factory)
    {
        _factory = factory;
    }

    public void ShowAppWindow()
    {
        // The main window gets no owner, and its scope lives until that window closes.
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        var viewModel = _factory.Create<MainWindowModel>(windowLifetimeScope);
        var window = CreateWindow<MainWindow>(windowLifetimeScope, null, viewModel);

        window.Show();
    }

    public void ShowPublishItemsWizard(
        IEnumerable<PublishingItem> items,
        IEnumerable<long> scoredItemsIds,
        IEnumerable<ItemReference> itemsReferences)
    {
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        var viewModel = _factory.Create<PublishWizardViewModel>(windowLifetimeScope);
        // The view model is initialized before it becomes the window's DataContext, so the window
        // binds to an already prepared wizard.
        viewModel.InitializeToPublishItems(items, scoredItemsIds, itemsReferences);

        var parentWindow = GetParentWindow();
        var window = CreateWindow<PublishWizardWindow>(windowLifetimeScope, parentWindow, viewModel);

        // ShowDialog blocks until the wizard closes, so this method returns only after the user
        // has finished or cancelled.
        window.ShowDialog();
    }

    public void ShowPublishAdaptiveTestWizard(AdaptiveTestContent test)
    {
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        var viewModel = _factory.Create<PublishWizardViewModel>(windowLifetimeScope);
        viewModel.InitializeToPublishAdaptiveTest(test);

        var parentWindow = GetParentWindow();
        var window = CreateWindow<PublishWizardWindow>(windowLifetimeScope, parentWindow, viewModel);

        window.ShowDialog();
    }

    public void ShowExportReportDialog(IEnumerable<ItemExportReport> report)
    {
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        // The report is handed to the factory together with the scope, so the view model receives
        // it at creation.
        var viewModel = _factory.Create<PublishReportViewModel>(windowLifetimeScope, report);

        var parentWindow = GetParentWindow();
        var window = CreateWindow<PublishReportWindow>(windowLifetimeScope, parentWindow, viewModel);

        window.ShowDialog();
    }

    public void ShowCheckedUpdatesDialog()
    {
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        var parentWindow = GetParentWindow();
        // No view model is passed, so this window's DataContext stays null.
        var window = CreateWindow<CheckedUpdatesWindow>(windowLifetimeScope, parentWindow);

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

        // The out parameter must be assigned before it can be passed by ref; starting empty means
        // the dialog opens with no suggested file name.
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
        var parentWindow = GetParentWindow();
        var title = "Error";
        var buttons = System.Windows.MessageBoxButton.OK;
        var icon = System.Windows.MessageBoxImage.Error;

        System.Windows.MessageBox.Show(parentWindow, errorMessage, title, buttons, icon);
    }

    public void ShowMissingCandidateReferencesErrorDialog(IEnumerable<string> missingCandidateReferences)
    {
        var parentWindow = GetParentWindow();
        // Built directly rather than through CreateWindow, so no lifetime scope is created or
        // disposed for this window.
        var window = new MissingCandidateReferencesErrorWindow(missingCandidateReferences)
        {
            Owner = parentWindow,
        };

        window.ShowDialog();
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
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        var viewModel = _factory.Create<ImportWizardViewModel>(windowLifetimeScope);
        viewModel.InitializeValidation(
            path,
            new ImportSettings
            {
                Subject = subject,
                AddImportedItemsToList = addImportedItemsToList
            }
        );

        var parentWindow = GetParentWindow();
        var window = CreateWindow<ImportWizardWindow>(windowLifetimeScope, parentWindow, viewModel);

        window.ShowDialog();
    }

    public void ShowImportReportDialog(ImportResult report)
    {
        var windowLifetimeScope = _factory.CreateLifetimeScope();
        var viewModel = _factory.Create<ImportReportViewModel>(windowLifetimeScope, report);

        var parentWindow = GetParentWindow();
        var window = CreateWindow<ImportReportWindow>(windowLifetimeScope, parentWindow, viewModel);

        window.ShowDialog();
    }

    public IExportExamsProgressDialog CreateExportExamsProgressDialog()
    {
        // These fields must be set before any IExportExamsProgressDialog member is used, since
        // those members read them with the null-forgiving operator.
        _exportExamsProgressViewModelLifetimeScope = _factory.CreateLifetimeScope();
        _exportExamsProgressViewModel = _factory.Create<ExportExamsProgressViewModel>(
            _exportExamsProgressViewModelLifetimeScope
        );

        // Returning this makes the router itself the progress dialog, so only one export-progress
        // pair is held at a time.
        return this;
    }

    /// <summary>
    /// The view model itself receives progress reports, so updates go straight to what the window
    /// binds to.
    /// </summary>
    IProgress<ExportProgress> IExportExamsProgressDialog.Progress =>
        _exportExamsProgressViewModel!;

    CancellationToken IExportExamsProgressDialog.CancellationToken =>
        _exportExamsProgressViewModel!.CancellationToken;

    void IExportExamsProgressDialog.ShowDialog()
    {
        var parentWindow = GetParentWindow();
        var window = CreateWindow<ExportExamsProgressWindow>(
            _exportExamsProgressViewModelLifetimeScope!,
            parentWindow,
            _exportExamsProgressViewModel!
        );

        // Blocks until the window closes; closing also disposes the stored scope through the
        // handler added in CreateWindow.
        window.ShowDialog();

        // From here until the next CreateExportExamsProgressDialog call there is no stored view
        // model for Progress or CancellationToken to read.
        _exportExamsProgressViewModelLifetimeScope = null;
        _exportExamsProgressViewModel = null;
    }

    /// <summary>
    /// Works for both OpenFileDialog and SaveFileDialog; the incoming fileName is the suggested
    /// name and is replaced only when the user confirms.
    /// </summary>
    private static bool OpenFileDialog<TDialog>(
        ref string fileName,
        string title,
        string filter)
        where TDialog : FileDialog, new()
    {
        var dialog = new TDialog
        {
            Title  = title,
            Filter = filter,
            FileName = fileName
        };

        var parentWindow = GetParentWindow();

        // ShowDialog returns a nullable bool; null counts as cancelled, so cancelling returns
        // false and leaves fileName unchanged.
        var result = dialog.ShowDialog(parentWindow) ?? false;

        if (result)
        {
            fileName = dialog.FileName;

            return true;
        }

        return false;
    }

    private static T CreateWindow<T>(
        LifetimeScope lifetimeScope,
        System.Windows.Window? owner,
        object? model = null)
        where T : System.Windows.Window, new()
    {
        // A null owner gives a free-standing top-level window.
        var window = new T { DataContext = model, Owner = owner };

        // Ties the scope's lifetime to the window, so objects created in it are released once the
        // window is closed.
        window.Closed += (_, _) => lifetimeScope.Dispose();

        return window;
    }

    private static System.Windows.Window? GetParentWindow()
    {
        // Using the active window stacks nested dialogs on the most recent one, for example a
        // report dialog opened from an active wizard is owned by the wizard; if no window is
        // active, MainWindow is used, which can itself be null.
        var activeWindow = System.Windows.Application.Current.Windows
            .OfType<System.Windows.Window>()
            .FirstOrDefault(x => x.IsActive);

        var mainWindow = System.Windows.Application.Current.MainWindow;

        var parentWindow = activeWindow ?? mainWindow;

        return parentWindow;
    }
}
