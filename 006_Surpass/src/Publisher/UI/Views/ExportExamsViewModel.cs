/*
 * Backs the exam-script export screen. The user picks a filtering mode: either a list of keycodes,
 * or an exam session chosen by date range and a centre, subject, test and test form chain. The
 * user also sets display and anonymisation options. Picking a parent in the chain loads or resets
 * the next selector through the view service, and the centres load lazily the first time the
 * exam-session mode is shown. The export command validates only the inputs the current mode uses,
 * opens a progress dialog and runs the export through the HTML export service in the background,
 * reporting failures through the router only while that dialog is open.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.ScriptsHtmlExport;
using Surpass.Publisher.UI.Views._ExportExamsInternals;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views;

public class ExportExamsViewModel : ObservableValidator
{
    private readonly IExportExamsViewService _service;
    private readonly IScriptsHtmlExport _scriptsHtmlExport;
    private readonly IViewRouter _router;

    /// <summary>
    /// Set once the centres have been asked to load, so switching back and forth between the two
    /// modes starts that load only once.
    /// </summary>
    private bool _isCentreFiltersLoadingTriggered;
    private bool _showCorrectAnswers;
    private bool _showAwardedMarks;
    private bool _hideComputerMarkedItems;
    private bool _hideItemGeneralInfo;
    private int _selectedFilteringModeIndex;
    private CandidateDetailsStyleModel _selectedCandidateDetailsStyle;
    private ExamsGroupingStyleModel _selectedExamsGroupingStyle;
    /// <summary>
    /// True only for the duration of the progress dialog's ShowDialog call; the exception filters
    /// in ExportAsync check it, so errors are reported only while that dialog is shown.
    /// </summary>
    private bool _isProgressDialogVisible;

    /// <summary>
    /// Keycodes may be separated by commas, spaces or both; ExportByKeycodesAsync drops the empty
    /// pieces this produces.
    /// </summary>
    private readonly char[] _keycodeSeparators = new char[] { ',', ' ' };
    private string _keycodes = string.Empty;
    private string _anonymisationCsvPath = string.Empty;
    private string _packageFilePath = string.Empty;

    /// <summary>
    /// Order matters: index 0 is keycode mode and index 1 is exam-session mode, matching
    /// SelectedFilteringModeIndex, the two visibility properties and the switch in ExportAsync.
    /// </summary>
    public string[] FilteringModes { get; } = new[]
    {
        "Keycode",
        "Exam Session",
    };

    public CandidateDetailsStyleModel[] CandidateDetailsStyles { get; } = new[]
    {
        new CandidateDetailsStyleModel
        (
            "Identifiable",
            Features.ScriptsHtmlExport.CandidateDetailsStyle.Identifiable,
            null
        ),
        new CandidateDetailsStyleModel
        (
            "Partially Anonymous",
            Features.ScriptsHtmlExport.CandidateDetailsStyle.PartiallyAnonymous,
            "If partially anonymised, keycodes are the only identifying information included in the exported scripts."
        ),
        new CandidateDetailsStyleModel
        (
            "Fully Anonymous",
            Features.ScriptsHtmlExport.CandidateDetailsStyle.FullyAnonymous,
            "If fully anonymised, no identifying information is included in the exported scripts. With this option selected you must upload an Anonymisation CSV containing an anonymisation code for each candidate."
        ),
    };

    /// <summary>
    /// The boolean becomes IsExamsGrouping: Single File maps to true and Multiple Files to false.
    /// </summary>
    public ExamsGroupingStyleModel[] ExamsGroupingStyles { get; } = new[]
    {
        new ExamsGroupingStyleModel("Single File", true),
        new ExamsGroupingStyleModel("Multiple Files", false),
    };

    public string AnonymisationCsvHelp { get; } =
"""
CSV must contain 2 columns:
 1. Candidate ref
 2. Anonymisation code
""";

    public ExportExamsViewModel
    (
        IExportExamsViewService service,
        IScriptsHtmlExport scriptsHtmlExport,
        IViewRouter router
    )
    {
        _service = service;
        _scriptsHtmlExport = scriptsHtmlExport;
        _router = router;

        // Defaults are the first entries, Identifiable candidate details and Single File grouping,
        // so the anonymisation CSV selector starts disabled.
        _selectedCandidateDetailsStyle = CandidateDetailsStyles[0];
        _selectedExamsGroupingStyle = ExamsGroupingStyles[0];

        SelectAnonymisationCsvPathCommand = new RelayCommand(SelectAnonymisationCsvPath);
        DownloadAnonymisationCsvTemplateCommand = new AsyncRelayCommand(DownloadAnonymisationCsvTemplate);
        SelectPackageFilePathCommand = new RelayCommand(SelectPackageFilePath);
        ExportCommand = new RelayCommand(StartExport);

        // Each selector raises PropertyChanged, and the handlers below turn a change in one
        // selection into a load or reset of the next: centres feed subjects, subjects feed tests,
        // tests feed test forms.
        DateRange = new DateRangeFilterModel();
        Centres = new IdReferenceSelectorModel(router, "centres");
        Centres.PropertyChanged += OnSelectedCentreChanged;
        Subjects = new IdReferenceSelectorModel(router, "subjects");
        Subjects.PropertyChanged += OnSelectedSubjectChanged;
        Tests = new IdReferenceSelectorModel(router, "tests");
        Tests.PropertyChanged += OnSelectedTestChanged;
        TestForms = new TestFormSelectorModel(router);
    }

    public int SelectedFilteringModeIndex
    {
        get => _selectedFilteringModeIndex;
        set
        {
            SetProperty(ref _selectedFilteringModeIndex, value);
            // Both visibility flags are derived from the index, so both must be re-raised whenever
            // it changes.
            OnPropertyChanged(nameof(IsKeycodesFiltersVisible));
            OnPropertyChanged(nameof(IsDateRangeFiltersVisible));

            // The centres, the head of the selector chain, load the first time the exam-session
            // filters are shown.
            if (IsDateRangeFiltersVisible && !_isCentreFiltersLoadingTriggered)
            {
                _isCentreFiltersLoadingTriggered = true;
                Centres.StartLoading(_service.GetCentresAsync);
            }
        }
    }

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

    public DateRangeFilterModel DateRange { get; }
    public IdReferenceSelectorModel Centres { get; }
    public IdReferenceSelectorModel Subjects { get; }
    public IdReferenceSelectorModel Tests { get; }
    public IdReferenceSelectorModel TestForms { get; }

    private void OnSelectedCentreChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only changes to Selected or IsEnabled drive the subject list; any other property change
        // on the centre selector is ignored.
        if (e.PropertyName is not nameof(Centres.Selected) && e.PropertyName is not nameof(Centres.IsEnabled)) return;

        if (Centres.Selected is not null)
        {
            // With a centre chosen, subjects are limited to that centre; the lambda reads
            // Centres.Selected when the loader invokes it, not when it is built.
            Subjects.StartLoading(ct => _service.GetSubjectsAsync(Centres.Selected.Id, ct));
        }
        else
        {
            // With no centre chosen, a loaded centre list means all subjects are offered
            // unfiltered; if the centres never loaded, the subject selector is reset instead.
            if (Centres.IsLoaded)
            {
                Subjects.StartLoading(_service.GetSubjectsAsync);
            }
            else
            {
                Subjects.Reset();
            }
        }
    }

    private void OnSelectedSubjectChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Subjects feed the tests the same way as centres feed subjects, except that with no
        // subject chosen the tests are reset rather than loaded unfiltered.
        if (e.PropertyName is not nameof(Subjects.Selected)) return;

        if (Subjects.Selected is not null)
        {
            Tests.StartLoading(ct => _service.GetTestsAsync(Subjects.Selected.Id, ct));
        }
        else
        {
            Tests.Reset();
        }
    }

    private void OnSelectedTestChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is not nameof(Tests.Selected)) return;

        // Last link of the chain: a chosen test loads its test forms, and clearing the test resets
        // them.
        if (Tests.Selected is not null)
        {
            TestForms.StartLoading(ct => _service.GetTestFormsAsync(Tests.Selected.Id, ct));
        }
        else
        {
            TestForms.Reset();
        }
    }

    public bool ShowCorrectAnswers
    {
        get => _showCorrectAnswers;
        set => SetProperty(ref _showCorrectAnswers, value);
    }

    public bool ShowAwardedMarks
    {
        get => _showAwardedMarks;
        set => SetProperty(ref _showAwardedMarks, value);
    }

    public bool HideComputerMarkedItems
    {
        get => _hideComputerMarkedItems;
        set => SetProperty(ref _hideComputerMarkedItems, value);
    }

    public bool HideItemGeneralInfo
    {
        get => _hideItemGeneralInfo;
        set => SetProperty(ref _hideItemGeneralInfo, value);
    }

    public CandidateDetailsStyleModel SelectedCandidateDetailsStyle
    {
        get => _selectedCandidateDetailsStyle;
        set
        {
            SetProperty(ref _selectedCandidateDetailsStyle, value);
            // Whether the CSV path matters depends on the style, so any AnonymisationCsvPath error
            // left from an earlier validation is dropped here; it is checked again on export.
            ClearErrors(nameof(AnonymisationCsvPath));
            OnPropertyChanged(nameof(IsAnonymisationCsvSelectorEnabled));
        }
    }

    public ExamsGroupingStyleModel SelectedExamsGroupingStyleModel
    {
        get => _selectedExamsGroupingStyle;
        set => SetProperty(ref _selectedExamsGroupingStyle, value);
    }

    [AnonymisationCsvRequired]
    public string AnonymisationCsvPath
    {
        get => _anonymisationCsvPath;
        set
        {
            SetProperty(ref _anonymisationCsvPath, value);
            // Errors are cleared on every edit and only recomputed by ValidateAllProperties in
            // StartExport.
            ClearErrors(nameof(AnonymisationCsvPath));
        }
    }

    public IRelayCommand SelectAnonymisationCsvPathCommand { get; }
    private void SelectAnonymisationCsvPath()
    {
        string selectedFile = AnonymisationCsvPath;
        // The router receives the current path by reference and may overwrite it; the property is
        // updated only when the dialog returns true.
        if (_router.ShowAnonymisationCsvSelectDialog(ref selectedFile))
        {
            AnonymisationCsvPath = selectedFile;
        }
    }

    public IAsyncRelayCommand DownloadAnonymisationCsvTemplateCommand { get; }
    private async Task DownloadAnonymisationCsvTemplate(CancellationToken ct)
    {
        // Suggested file name; the save dialog may replace it, and nothing is downloaded if the
        // dialog returns false.
        string saveDestination = "Anonymisation_codes.csv";
        if (_router.ShowAnonymisationCsvTemplateDownloadDialog(ref saveDestination))
        {
            await _scriptsHtmlExport.DownloadAnonymisationCodesFileTemplateAsync(saveDestination, ct);
        }
    }

    /// <summary>
    /// Only fully anonymous export needs the CSV, which is the same condition StartExport uses
    /// before checking the CSV path's errors.
    /// </summary>
    public bool IsAnonymisationCsvSelectorEnabled => SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous;

    public bool IsExamsGrouping => _selectedExamsGroupingStyle.Value;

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
    private void SelectPackageFilePath()
    {
        string selectedFile = PackageFilePath;
        if (_router.ShowExportPackageSaveDialog(ref selectedFile))
        {
            PackageFilePath = selectedFile;
        }
    }

    public IRelayCommand ExportCommand { get; }
    private void StartExport()
    {
        // Validates every annotated property, including ones the current mode does not use, and
        // the checks below then look only at the errors that mode needs. For example, in
        // exam-session mode an empty Keycodes field still gets its Required error, but it does not
        // block the export.
        ValidateAllProperties();

        if (IsKeycodesFiltersVisible
            && (GetErrors(nameof(PackageFilePath)).Any()
                || (SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous && GetErrors(nameof(AnonymisationCsvPath)).Any())
                || GetErrors(nameof(Keycodes)).Any()))
        {
            return;
        }

        if (IsDateRangeFiltersVisible)
        {
            // The test form and date range models keep their own errors, so they are validated and
            // checked separately from this view model's properties.
            TestForms.Validate();
            DateRange.Validate();
            if (GetErrors(nameof(PackageFilePath)).Any()
                || (SelectedCandidateDetailsStyle.Value == CandidateDetailsStyle.FullyAnonymous && GetErrors(nameof(AnonymisationCsvPath)).Any())
                || TestForms.HasErrors
                || DateRange.HasErrors)
            {
                return;
            }
        }

        var dialog = _router.CreateExportExamsProgressDialog();
        // The export task is started before the dialog is shown and is not awaited; progress and
        // cancellation flow through the dialog object, and ExportAsync catches the cancellation
        // and the two error types itself.
        _ = ExportAsync(dialog);
        _isProgressDialogVisible = true;
        dialog.ShowDialog();
        _isProgressDialogVisible = false;
    }

    private async Task ExportAsync(IExportExamsProgressDialog progressDialog)
    {
        // Cancellation from the dialog ends the export silently, while the two error cases reach
        // the router only if the progress dialog is still open when they are thrown.
        try
        {
            // Dispatches on the mode index; an index other than 0 or 1 exports nothing.
            switch (SelectedFilteringModeIndex)
            {
                case 0: await ExportByKeycodesAsync(progressDialog); break;
                case 1: await ExportByDateRangeAsync(progressDialog); break;
            }
        }
        catch (OperationCanceledException) { }
        catch (MissingAnonymisationCodeException ex) when (_isProgressDialogVisible)
        {
            _router.ShowMissingCandidateReferencesErrorDialog(ex.MissingCandidateRefs);
        }
        catch (AppException ex) when (_isProgressDialogVisible)
        {
            _router.ShowErrorDialog($"{ex.Message} This error may have been caused by a loss in connection or an unsuccessful API request.");
        }
    }

    private async Task ExportByKeycodesAsync(IExportExamsProgressDialog progressDialog)
    {
        // Example: "A1, B2  C3" splits into A1, empty, B2, empty, C3, and RemoveEmptyEntries drops
        // the empties, leaving three trimmed keycodes.
        var keycodes = Keycodes.Split(_keycodeSeparators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        // AnonymisationCsvPath is passed whatever the style; the style itself goes in the same
        // settings object.
        var settings = new ExportExamsSettings
        (
            SelectedCandidateDetailsStyle.Value,
            AnonymisationCsvPath,
            ShowCorrectAnswers,
            ShowAwardedMarks,
            HideComputerMarkedItems,
            HideItemGeneralInfo,
            PackageFilePath,
            IsExamsGrouping
        );
        await _scriptsHtmlExport.ExportExamsAsync(keycodes, settings, progressDialog.Progress, progressDialog.CancellationToken);
    }

    private async Task ExportByDateRangeAsync(IExportExamsProgressDialog progressDialog)
    {
        // From and To are read with Value, which assumes StartExport's DateRange validation
        // passed; only the date part of each value is kept.
        var from = DateOnly.FromDateTime(DateRange.From.Value);
        var to = DateOnly.FromDateTime(DateRange.To.Value);
        // The null-forgiving operator assumes a test form is selected by the time the export runs.
        var testFormId = TestForms.Selected!.Id;
        var settings = new ExportExamsSettings
        (
            SelectedCandidateDetailsStyle.Value,
            AnonymisationCsvPath,
            ShowCorrectAnswers,
            ShowAwardedMarks,
            HideComputerMarkedItems,
            HideItemGeneralInfo,
            PackageFilePath,
            IsExamsGrouping
        );

        await _scriptsHtmlExport.ExportExamsAsync(from, to, testFormId, settings, progressDialog.Progress, progressDialog.CancellationToken);
    }
}
