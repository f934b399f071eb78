/*
 * Backs the item-import screen: the constructor starts loading the subject list, the user picks a
 * destination subject and a source XLSX or ZIP file, and Import validates both before handing them
 * to the import wizard through the router. A second command saves the spreadsheet template to a
 * path chosen in a save dialog.
 */
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.SpreadsheetImport;
using Surpass.Publisher.UI.Views._ImportItemsInternals;

namespace Surpass.Publisher.UI.Views;
public class ImportItemsViewModel:ObservableValidator
{
  private readonly IImportItemsViewService _service;
  private readonly ISpreadsheetImportService _spreadsheetImporter;
  private readonly IViewRouter _router;

  public string SourcePackageSelectorHelp { get; } = "File must be in XLSX or ZIP format. Only Multiple\r\nChoice items are supported.";

  public ImportItemsViewModel(IImportItemsViewService service, ISpreadsheetImportService spreadsheetImporter, IViewRouter router)
  {
    _service = service;
    _spreadsheetImporter = spreadsheetImporter;
    _router = router;

    SelectSourcePackagePathCommand = new RelayCommand(SelectSourcePackagePath);
    DownloadSpreadsheetTemplateCommand = new AsyncRelayCommand(DownloadSpreadsheetTemplate);
    ImportCommand = new RelayCommand(InitImportPrevalidation);

    // Started without awaiting, so the constructor returns at once; IsLoading stays true until the
    // load finishes or fails.
    LoadSubjectsAsync();
  }
  private SubjectModel? _selectedSubject;
  private bool _isLoading;
  private bool _createItemList = true;
  private string _sourcePackagePath = string.Empty;
  private IEnumerable<SubjectModel> _subjects = Array.Empty<SubjectModel>();

  
  
  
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
      // Service results are mapped into SubjectModel objects and replace the list in one
      // assignment, raising one change notification.
      Subjects = subjects.Select(x=>new SubjectModel(x.Id, x.Reference, x.Name)).ToArray();
    }
    catch (OperationCanceledException)
    {
    }
    catch (AppException ex)
    {
      // Cancellation is ignored; other app errors are shown in a dialog and Subjects keeps its
      // previous value.
      _router.ShowErrorDialog(ex.Message);
    }
    finally
    {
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
      // Errors appear only after ValidateAllProperties in InitImportPrevalidation; changing the
      // selection clears them until the next attempt.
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
    var path = SourcePackagePath;
    if (_router.ShowImportSourcePackageSelectDialog(ref path))
      SourcePackagePath = path;
  }
  public IAsyncRelayCommand DownloadSpreadsheetTemplateCommand { get; }
  private async Task DownloadSpreadsheetTemplate(CancellationToken ct)
  {
    var path = "Item Import Spreadsheet template.xlsx";
    // The suggested file name may be changed in the save dialog; nothing is downloaded when the
    // dialog returns false.
    if (_router.ShowImportXlsxTemplateDownloadDialog(ref path))
      await _spreadsheetImporter.DownloadTemplate(path, ct);
  }
  

  public IRelayCommand ImportCommand { get; }
  private void InitImportPrevalidation()
  {
    // HasErrors covers every validated property, so both the subject and the source file must pass
    // before the wizard opens.
    ValidateAllProperties();
    if (HasErrors)
      return;

    // Only the subject's name and reference go to the wizard; the empty-string fallbacks apply
    // when SelectedSubject is null.
    var subject = new Features.SpreadsheetImport.Subject()
    {
      Name = SelectedSubject?.Name ?? string.Empty,
      Reference = SelectedSubject?.Reference ?? string.Empty
    };
    _router.ShowImportWizard(subject, CreateItemList, SourcePackagePath);
  }


}
