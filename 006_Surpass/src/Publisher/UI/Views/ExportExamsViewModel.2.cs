/*
 * Backs the export-exams screen, where the user picks scripts either by keycodes or by exam
 * session (a date range plus a centre, subject, test and test form chain) and sets display and
 * anonymisation options. The constructor wires the commands and subscribes to each selector's
 * PropertyChanged, so choosing a centre, subject or test loads the next list through the view
 * service. Data-annotation errors are checked only when Export runs, and the setters clear them as
 * the user edits. Export validates the current mode, starts the export task, then shows a modal
 * progress dialog whose progress reporter and cancellation token the export uses.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.ScriptsHtmlExport;
using Surpass.Publisher.UI.Views._ExportExamsInternals;

namespace Surpass.Publisher.UI.Views;

public class ExportExamsViewModel:ObservableValidator
{
  private readonly IExportExamsViewService _service;
  private readonly IScriptsHtmlExport _scriptsHtmlExport;
  private readonly IViewRouter _router;


  /// <summary>
  /// Index order matters: SelectedFilteringModeIndex 0 means keycodes and 1 means exam session,
  /// both in the visibility flags and in the switch in ExportAsync.
  /// </summary>
  public string[] FilteringModes { get; } = { "Keycode", "Exam Session"};
  /// <summary>
  /// Each entry pairs a display label with the style value passed into ExportExamsSettings; the
  /// optional third argument is help text.
  /// </summary>
  public CandidateDetailsStyleModel[] CandidateDetailsStyles { get; } =
  {
    new("Identifiable", CandidateDetailsStyle.Identifiable),
    new("Partially Anonymous", CandidateDetailsStyle.PartiallyAnonymous, "If partially anonymised, keycodes are the "+
      "only identifying information included in the exported scripts."
    ),
    new("Fully Anonymous", CandidateDetailsStyle.FullyAnonymous, "If fully anonymised, no identifying information is "+
      "included in the exported scripts. With this option selected you must upload an Anonymisation CSV "+
    "containing an anonymisation code for each candidate.")
  };

  public string AnonymisationCsvHelp { get; } = "CSV must contain 2 columns:\r\n 1. Candidate ref\r\n 2. Anonymisation code";


  private bool _isCentreFiltersLoadingTriggered;
  public ExportExamsViewModel(IExportExamsViewService service, IScriptsHtmlExport scriptsHtmlExport, IViewRouter router)
  {
    _service = service;
    _scriptsHtmlExport = scriptsHtmlExport;
    _router = router;


    // Starts on Identifiable, so IsAnonymisationCsvSelectorEnabled is false until Fully Anonymous
    // is chosen.
    _selectedCandidateDetailsStyle = CandidateDetailsStyles[0];
    SelectAnonymisationCsvPathCommand = new RelayCommand(SelectAnonymisationCsvPath);
    DownloadAnonymisationCsvTemplateCommand = new AsyncRelayCommand(DownloadAnonymisationCsvTemplate);
    SelectPackageFilePathCommand = new RelayCommand(SelectPackageFilePath);
    ExportCommand = new RelayCommand(StartExport);



    DateRange = new DateRangeFilterModel();

    Centres = new IdReferenceSelectorModel(router, "centres");
    // Each handler feeds the next selector in the chain centre, subject, test, test form;
    // TestForms is the end and is read directly at export.
    Centres.PropertyChanged += OnSelectedCentreChanged;

    Subjects = new IdReferenceSelectorModel(router, "subjects");
    Subjects.PropertyChanged += OnSelectedSubjectChanged;

    Tests = new IdReferenceSelectorModel(router, "tests");
    Tests.PropertyChanged += OnSelectedTestChanged;

    TestForms = new TestFormSelectorModel(router);
  }


  private bool _showCorrectAnswers;
  private bool _showAwardedMarks;
  private bool _hideComputerMarkedItems;
  private bool _hideItemGeneralInfo;


  private int _selectedFilteringModeIndex;
  public int SelectedFilteringModeIndex => _selectedFilteringModeIndex;

  public bool IsKeycodesFiltersVisible => SelectedFilteringModeIndex == 0;
  public bool IsDateRangeFiltersVisible => SelectedFilteringModeIndex == 1;

  [Required(ErrorMessage = "Keycode(s) are required.")]
  public string Keycodes
  {
    get => _keycodes;
    set
    {
      SetProperty(ref _keycodes, value);
      ExportCommand.NotifyCanExecuteChanged();
    }
  }

  private CandidateDetailsStyleModel _selectedCandidateDetailsStyle;

  public DateRangeFilterModel DateRange { get; }
  public IdReferenceSelectorModel Centres { get; }
  public IdReferenceSelectorModel Subjects { get; }
  public IdReferenceSelectorModel Tests { get; }
  public IdReferenceSelectorModel TestForms { get; }

  private void OnSelectedCentreChanged(object? sender, PropertyChangedEventArgs e)
  {
    // IsEnabled changes also re-evaluate the subject list, not just selection changes; other
    // properties are ignored.
    if (e.PropertyName is not ("Selected" or "IsEnabled"))
      return;

    // A selected centre loads that centre's subjects; no selection but a loaded centre list loads
    // all subjects; otherwise the subject list is reset. The lambda reads Centres.Selected when
    // invoked, not when created.
    if (Centres.Selected is not null)
      Subjects.StartLoading(ct => _service.GetSubjectsAsync(Centres.Selected.Id, ct));

    else if (Centres.IsLoaded)
      Subjects.StartLoading(ct => _service.GetSubjectsAsync(ct));

    else Subjects.Reset();
  }

  private void OnSelectedSubjectChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (e.PropertyName is not "Selected")
      return;

    if (Subjects.Selected is not null)
      Tests.StartLoading(ct => _service.GetTestsAsync(Subjects.Selected.Id, ct));

    else Tests.Reset();
  }

  private void OnSelectedTestChanged(object? sender, PropertyChangedEventArgs e)
  {
    if (e.PropertyName is not "Selected")
      return;

    if (Tests.Selected is not null)
      TestForms.StartLoading(ct => _service.GetTestFormsAsync(Tests.Selected.Id, ct));

    else TestForms.Reset();
  }

  public bool ShowCorrectAnswers { get => _showCorrectAnswers; set => SetProperty(ref _showCorrectAnswers, value); }
  public bool ShowAwardedMarks { get => _showAwardedMarks; set => SetProperty(ref _showAwardedMarks, value); }
  public bool HideComputerMarkedItems
  {
    get => _hideComputerMarkedItems;
    set => SetProperty(ref _hideComputerMarkedItems, value);
  }
  public bool HideItemGeneralInfo { get => _hideItemGeneralInfo; set => SetProperty(ref _hideItemGeneralInfo, value); }

  public CandidateDetailsStyleModel SelectedCandidateDetailsStyle
  {
    get => _selectedCandidateDetailsStyle;
    set
    {
      SetProperty(ref _selectedCandidateDetailsStyle, value);
      // The CSV requirement depends on the style, so a stale error from an earlier export attempt
      // is removed when the style changes.
      ClearErrors(nameof(AnonymisationCsvPath));
      // IsAnonymisationCsvSelectorEnabled is computed from this property and has no setter, so its
      // change is raised here by hand.
      OnPropertyChanged(nameof(IsAnonymisationCsvSelectorEnabled));
    } 
  }




  [AnonymisationCsvRequired]
  public string AnonymisationCsvPath
  {
    get => _anonymisationCsvPath;
    set
    {
      SetProperty(ref _anonymisationCsvPath, value);
      // Errors are set only by ValidateAllProperties in StartExport; editing clears them until the
      // next export attempt.
      ClearErrors(nameof(AnonymisationCsvPath));
    } 
  }

  public IRelayCommand SelectAnonymisationCsvPathCommand { get; }
  private void SelectAnonymisationCsvPath()
  {
    var path = AnonymisationCsvPath;
    // The dialog gets the current path and may replace it through ref; the property changes only
    // when the dialog returns true.
    if (_router.ShowAnonymisationCsvSelectDialog(ref path))
      AnonymisationCsvPath = path;
  }
  public IAsyncRelayCommand DownloadAnonymisationCsvTemplateCommand { get; }
  private async Task DownloadAnonymisationCsvTemplate(CancellationToken ct)
  {
    var path = "Anonymisation_codes.csv";
    if (_router.ShowAnonymisationCsvTemplateDownloadDialog(ref path))
      await _scriptsHtmlExport.DownloadAnonymisationCodesFileTemplateAsync(path, ct);
  }

  private string _anonymisationCsvPath = string.Empty;
  private readonly char[] _keycodeSeparators = { ',', ' ' };
  private string _keycodes = string.Empty;

  public bool IsAnonymisationCsvSelectorEnabled => SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous;

  private bool _isExamsGrouping = true;

  public bool IsExamsGrouping
  {
    get => _isExamsGrouping;
    set => SetProperty(ref _isExamsGrouping, value);
  }
  [Required(ErrorMessage = "Save destination is required.")]
  public string PackageFilePath
  {
    get => _packageFilePath;
    set
    {
      SetProperty(ref _packageFilePath, value);
      ExportCommand.NotifyCanExecuteChanged();
      ClearErrors(nameof(PackageFilePath));
    } 
  }

  public IRelayCommand SelectPackageFilePathCommand { get; }
  public IRelayCommand ExportCommand { get; }
  private string _packageFilePath = string.Empty;

  private void SelectPackageFilePath()
  {
    var path = PackageFilePath;
    if (_router.ShowExportPackageSaveDialog(ref path))
      PackageFilePath = path;
  }
  private void StartExport()
  {
    // Runs every annotation rule, including those of the unused mode; each branch below checks
    // only the errors that matter for its mode.
    ValidateAllProperties();
    // && binds tighter than ||, so the CSV error counts only for Fully Anonymous. Example:
    // Partially Anonymous with an empty CSV path but a save path and keycodes set passes on to
    // export.
    if (IsKeycodesFiltersVisible && 
      (GetErrors(nameof(PackageFilePath)).Any() ||
       SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous && 
       GetErrors(nameof(AnonymisationCsvPath)).Any() ||
       GetErrors(nameof(Keycodes)).Any()))
      return;
    
    // Date-range mode ignores Keycodes errors and instead validates the TestForms and DateRange
    // models, which hold their own errors.
    if (IsDateRangeFiltersVisible)
    {
      TestForms.Validate();
      DateRange.Validate();
      
      if (GetErrors(nameof(PackageFilePath)).Any() || 
          SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous && 
          GetErrors(nameof(AnonymisationCsvPath)).Any() ||
          TestForms.HasErrors || DateRange.HasErrors)
        return;
    }

    var progressDialog = _router.CreateExportExamsProgressDialog();
    // Not awaited: the task runs to its first await and then continues while ShowDialog blocks;
    // the flag set around the dialog tells ExportAsync whether to show error dialogs.
    ExportAsync(progressDialog);

    _isProgressDialogVisible = true;
    progressDialog.ShowDialog();
    _isProgressDialogVisible = false;
  }

  private bool _isProgressDialogVisible;

  private async Task ExportAsync(IExportExamsProgressDialog progressDialog)
  {
    try
    {
      switch (SelectedFilteringModeIndex)
      {
        case 0:
          await ExportByKeycodesAsync(progressDialog);
          break;
        case 1:
          await ExportByDateRangeAsync(progressDialog);
          break;
      }
    }
    catch (OperationCanceledException)
    {
    }
    catch (MissingAnonymisationCodeException ex) when (_isProgressDialogVisible)
    {
      // Cancellation from the progress dialog ends silently; a missing-code failure lists the
      // candidate references that lack a code. When the flag is false these catches do not apply.
      _router.ShowMissingCandidateReferencesErrorDialog(ex.MissingCanidateRefs);
    }
    catch (AppException ex) when (_isProgressDialogVisible)
    {
      // Other app errors get a hint about connection or API failures appended to their message.
      _router.ShowErrorDialog(ex.Message + 
                              " This error may have been caused by a loss in connection " +
                              "or an unsuccessful API request.");
    }
  }

  private async Task ExportByKeycodesAsync(IExportExamsProgressDialog progressDialog)
  {
    // Commas and spaces both separate keycodes and empty pieces are dropped: "AB1, CD2  EF3"
    // yields AB1, CD2 and EF3.
    var keycodes = Keycodes.Split(_keycodeSeparators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
    var settings = new ExportExamsSettings(SelectedCandidateDetailsStyle.Value, AnonymisationCsvPath, ShowCorrectAnswers, ShowAwardedMarks, 
      HideComputerMarkedItems, HideItemGeneralInfo, PackageFilePath, IsExamsGrouping);
    await _scriptsHtmlExport.ExportExamsAsync(keycodes, settings, progressDialog.Progress, progressDialog.CancellationToken);
  }
  private async Task ExportByDateRangeAsync(IExportExamsProgressDialog progressDialog)
  {
    // The ! operators assume From, To and the selected test form are set, as StartExport returns
    // earlier when DateRange or TestForms report errors; only the date part of each DateTime is
    // kept.
    var dateFrom = DateOnly.FromDateTime(DateRange.From!.Value);
    var dateTo = DateOnly.FromDateTime(DateRange.To!.Value);
    var testFormId = TestForms.Selected!.Id;
    var settings = new ExportExamsSettings(SelectedCandidateDetailsStyle.Value, AnonymisationCsvPath, ShowCorrectAnswers, ShowAwardedMarks, 
      HideComputerMarkedItems, HideItemGeneralInfo, PackageFilePath, IsExamsGrouping);
    await _scriptsHtmlExport.ExportExamsAsync(dateFrom, dateTo, testFormId, settings, 
      progressDialog.Progress, progressDialog.CancellationToken);
  }
}
