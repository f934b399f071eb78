/*
 * Collects export options for a tab with two filter modes: a keycode list, or a date range with a
 * cascade of centre, subject, test and test form pickers. In the cascade, each selection loads the
 * next picker's list through the service, and clearing a selection resets the next picker. The
 * export command checks only the fields the active mode shows. It then replaces the cancellation
 * source and calls the matching service export. A cancelled export ends quietly, and an
 * AppException message is shown in an error dialog through the router.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Surpass.Publisher.App.UI.MainView.ExportExamsTab
{
    public class ExportExamsTabModel : ObservableValidator, IDisposable
    {
        private readonly IExportExamsTabService _service;
        private readonly IViewRouter _router;
        /// <summary>
        /// Keycodes may be separated by commas, spaces or both.
        /// </summary>
        private readonly char[] _keycodeSeparators = new[] { ',', ' ' };
        private bool _isCentreFiltersLoadingTriggered;
        private string _keycodes = string.Empty;
        private bool _showCorrectAnswers;
        private bool _showAwardedMarks;
        private bool _showCandidateDetails;
        private string _packageFilePath = string.Empty;
        private int _selectedFilteringModeIndex;
        /// <summary>
        /// Shared by ExportAsync, the stop command and Dispose; each export run replaces it with a
        /// new source.
        /// </summary>
        private CancellationTokenSource? _examExportCTS;


        public ExportExamsTabModel(IExportExamsTabService service, IViewRouter router)
        {
            _service = service;
            _router = router;

            SelectPackageFilePathCommand = new RelayCommand(SelectPackageFilePath);
            ExportCommand = new AsyncRelayCommand(ExportAsync, CanExport);
            // Cancels the running export through _examExportCTS, whose token the export uses.
            StopExportCommand = new RelayCommand(() => _examExportCTS?.Cancel());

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
                // SetProperty returns false when the value is unchanged, so the visibility
                // notifications are raised only on a real change.
                if (SetProperty(ref _selectedFilteringModeIndex, value))
                {
                    OnPropertyChanged(nameof(IsKeycodesFiltersVisible));
                    OnPropertyChanged(nameof(IsDateRangeFiltersVisible));
                }
            }
        }
        /// <summary>
        /// The order matters: index 0 is keycodes and 1 is exam session, which matches the
        /// visibility checks and the switch in ExportAsync.
        /// </summary>
        public string[] FilteringModes { get; } = new[] { "Keycode", "Exam Session" };


        public bool IsKeycodesFiltersVisible => SelectedFilteringModeIndex == 0;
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


        public bool IsDateRangeFiltersVisible => SelectedFilteringModeIndex == 1;
        public DateRangeFilterModel DateRange { get; }
        public IdReferenceSelectorModel Centres { get; }
        public IdReferenceSelectorModel Subjects { get; }
        public IdReferenceSelectorModel Tests { get; }
        public IdReferenceSelectorModel TestForms { get; }
        private void OnSelectedCentreChanged(object? sender, PropertyChangedEventArgs e)
        {
            // Only changes to Selected drive the cascade; other notifications from the picker are
            // ignored.
            if (e.PropertyName != nameof(Centres.Selected))
            {
                return;
            }
            if (Centres.Selected is not null)
            {
                // Picking a centre starts loading that centre's subjects, with the token that
                // StartLoading supplies passed on to the service.
                Subjects.StartLoading(ct => _service.GetSubjectsAsync(Centres.Selected.Id, ct));
            }
            else
            {
                Subjects.Reset();
            }
        }
        private void OnSelectedSubjectChanged(object? sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(Subjects.Selected))
            {
                return;
            }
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
            if (e.PropertyName != nameof(Tests.Selected))
            {
                return;
            }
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
        public bool ShowCandidateDetails
        {
            get => _showCandidateDetails;
            set => SetProperty(ref _showCandidateDetails, value);
        }
        [Required(ErrorMessage = "Save destination is required.")]
        public string PackageFilePath
        {
            get => _packageFilePath;
            set
            {
                SetProperty(ref _packageFilePath, value);
                ExportCommand.NotifyCanExecuteChanged();
                // A stale required-field error is dropped as soon as a path is set; the next
                // export validates again.
                ClearErrors(nameof(PackageFilePath));
            }
        }
        public IRelayCommand SelectPackageFilePathCommand { get; }
        private void SelectPackageFilePath()
        {
            var filePath = PackageFilePath;
            // The dialog receives the current path by ref and may change it; the property is
            // updated only when the dialog returns true, so a cancelled dialog keeps the old path.
            if (_router.ShowExportPackageSaveDialog(ref filePath))
            {
                PackageFilePath = filePath;
            }
        }

        public IAsyncRelayCommand ExportCommand { get; }
        private bool CanExport()
        {
            return true;
        }
        private async Task ExportAsync()
        {
            // This validates this model's own annotated properties, Keycodes and PackageFilePath,
            // which are both required.
            ValidateAllProperties();
            // In keycode mode, only the path and keycode errors block the export; in date mode, a
            // keycode error is ignored.
            if (IsKeycodesFiltersVisible)
            {
                if (GetErrors(nameof(PackageFilePath)).Any() || GetErrors(nameof(Keycodes)).Any())
                {
                    return;
                }
            }
            if (IsDateRangeFiltersVisible)
            {
                // Date mode also validates the test form picker and the date range, whose errors
                // are kept on those objects rather than on this one.
                TestForms.Validate();
                DateRange.Validate();
                if (GetErrors(nameof(PackageFilePath)).Any() || TestForms.HasErrors || DateRange.HasErrors)
                {
                    return;
                }
            }

            // An earlier run still in progress is cancelled and its source disposed before a new
            // one is made, so the stop command reaches the newest run.
            _examExportCTS?.Cancel();
            _examExportCTS?.Dispose();
            _examExportCTS = new CancellationTokenSource();
            try
            {
                switch (SelectedFilteringModeIndex)
                {
                    case 0:
                        await ExportByKeycodesAsync(_examExportCTS.Token);
                        break;
                    case 1:
                        await ExportByDateRangeAsync(_examExportCTS.Token);
                        break;
                }
            }
            catch (OperationCanceledException) { }
            catch (AppException aex)
            {
                _router.ShowErrorDialog(aex.Message);
            }
        }
        private async Task ExportByKeycodesAsync(CancellationToken ct)
        {
            // For example, "A1, B2,,C3" gives A1, B2 and C3, because empty entries are removed and
            // each entry is trimmed.
            var keycodes = Keycodes.Split(_keycodeSeparators, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            var exportSettings = new ExportExamsSettings(ShowCandidateDetails, ShowCorrectAnswers, ShowAwardedMarks, PackageFilePath);
            await _service.ExportExamsAsync(keycodes, exportSettings, ct);
        }
        private async Task ExportByDateRangeAsync(CancellationToken ct)
        {
            // The null-forgiving reads rely on the validation above, which requires both dates;
            // only the date part is kept.
            var from = DateOnly.FromDateTime(DateRange.From!.Value);
            var to = DateOnly.FromDateTime(DateRange.To!.Value);
            // This relies on TestForms.Validate having passed in ExportAsync.
            var testId = TestForms.Selected!.Id;
            var exportSettings = new ExportExamsSettings(ShowCandidateDetails, ShowCorrectAnswers, ShowAwardedMarks, PackageFilePath);
            await _service.ExportExamsAsync(from, to, testId, exportSettings, ct);
        }

        public ICommand StopExportCommand { get; }

        public void Dispose()
        {
            // Stops an export that is still running when the tab model is torn down, both through
            // the command and through the shared token source.
            ExportCommand.Cancel();
            _examExportCTS?.Cancel();
            GC.SuppressFinalize(this);
        }
    }
}
