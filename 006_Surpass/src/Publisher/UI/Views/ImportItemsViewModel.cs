/*
 * Backs the item-import screen. On construction it starts loading the destination subjects, then
 * collects a subject, a source package path and an item-list option. The import command validates
 * these and, if they are valid, hands them to the router's import wizard. The spreadsheet import
 * service is used here only to download a template.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.UI.Views._ImportItemsInternals;
using System.ComponentModel.DataAnnotations;
using Subject = Surpass.Publisher.Features.SpreadsheetImport.Subject;

namespace Surpass.Publisher.UI.Views;

/// <summary>
/// Display copy of a subject; the view's filter matches against Name and Reference.
/// </summary>
public record SubjectModel(long Id, string Reference, string Name);

public class ImportItemsViewModel : ObservableValidator
{
    private readonly IImportItemsViewService _service;
    private readonly ISpreadsheetImportService _spreadsheetImporter;
    private readonly IViewRouter _router;

    private SubjectModel? _selectedSubject;
    private bool _isLoading;
    private bool _createItemList = true;
    private string _sourcePackagePath = string.Empty;
    private IEnumerable<SubjectModel> _subjects = Array.Empty<SubjectModel>();

    public string SourcePackageSelectorHelp { get; } =
"""
File must be in XLSX or ZIP format. Only Multiple
Choice items are supported.
""";

    public ImportItemsViewModel
    (
        IImportItemsViewService service,
        ISpreadsheetImportService spreadsheetImporter,
        IViewRouter router
    )
    {
        _service = service;
        _spreadsheetImporter = spreadsheetImporter;
        _router = router;

        SelectSourcePackagePathCommand = new RelayCommand(SelectSourcePackagePath);
        DownloadSpreadsheetTemplateCommand = new AsyncRelayCommand(DownloadSpreadsheetTemplate);
        ImportCommand = new RelayCommand(InitImportPrevalidation);

        // Started but not awaited, so the constructor returns at once while IsLoading tracks the
        // fetch; LoadSubjectsAsync catches cancellation and app errors itself.
        _ = LoadSubjectsAsync();
    }

    public bool IsLoading
    {
        get => _isLoading;
        private set => SetProperty(ref _isLoading, value);
    }

    private async Task LoadSubjectsAsync()
    {
        try
        {
            IsLoading = true;
            var subjects = await _service.GetSubjectsAsync();
            // Results are projected to SubjectModel and materialised into an array, replacing the
            // whole collection in one property change; if the call throws, Subjects keeps its
            // previous value, initially empty.
            Subjects = subjects.Select(x => new SubjectModel(x.Id, x.Reference, x.Name)).ToArray();
        }
        catch (OperationCanceledException)
        {
        }
        catch (AppException ex)
        {
            _router.ShowErrorDialog(ex.Message);
        }
        finally
        {
            // Runs on success, cancellation and error alike, so the loading flag always drops back
            // to false.
            IsLoading = false;
        }
    }

    public IEnumerable<SubjectModel> Subjects
    {
        get => _subjects;
        private set => SetProperty(ref _subjects, value);
    }

    [Required(ErrorMessage = "Destination Subject is required.")]
    public SubjectModel? SelectedSubject
    {
        get => _selectedSubject;
        set
        {
            SetProperty(ref _selectedSubject, value);
            // Clears a stale Required error as soon as a subject is picked; validation runs again
            // only on import.
            ClearErrors(nameof(SelectedSubject));
            ImportCommand.NotifyCanExecuteChanged();
        }
    }

    public bool CreateItemList
    {
        get => _createItemList;
        set => SetProperty(ref _createItemList, value);
    }

    [ImportSourceFileValid]
    public string SourcePackagePath
    {
        get => _sourcePackagePath;
        set
        {
            SetProperty(ref _sourcePackagePath, value);
            ClearErrors(nameof(SourcePackagePath));
            ImportCommand.NotifyCanExecuteChanged();
        }
    }

    public IRelayCommand SelectSourcePackagePathCommand { get; }
    private void SelectSourcePackagePath()
    {
        string selectedFile = SourcePackagePath;
        if (_router.ShowImportSourcePackageSelectDialog(ref selectedFile))
        {
            SourcePackagePath = selectedFile;
        }
    }

    public IAsyncRelayCommand DownloadSpreadsheetTemplateCommand { get; }
    private async Task DownloadSpreadsheetTemplate(CancellationToken ct)
    {
        string saveDestination = "Item Import Spreadsheet template.xlsx";
        if (_router.ShowImportXlsxTemplateDownloadDialog(ref saveDestination))
        {
            await _spreadsheetImporter.DownloadTemplate(saveDestination, ct);
        }
    }

    public IRelayCommand ImportCommand { get; }
    private void InitImportPrevalidation()
    {
        // HasErrors covers both annotated properties: the Required subject and the package path
        // checked by ImportSourceFileValid.
        ValidateAllProperties();
        if (HasErrors) return;

        // The view model's subject is converted to the import feature's Subject type, and a null
        // subject becomes empty name and reference strings.
        _router.ShowImportWizard
        (
            new Subject { Name = SelectedSubject?.Name ?? string.Empty, Reference = SelectedSubject?.Reference ?? string.Empty },
            CreateItemList,
            SourcePackagePath
        );
    }
}
