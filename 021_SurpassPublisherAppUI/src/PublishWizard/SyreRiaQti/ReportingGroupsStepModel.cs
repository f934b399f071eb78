/*
 * Drives the reporting-groups step. On first activation it loads tag groups from a
 * TagGroupsSnapshot, and each tag value the user selects becomes a ReportingGroupModel that is
 * mirrored into Settings.ReportingGroups.Groups. The SelectedTagValues collection-changed handler
 * is the only path that adds groups, and RemoveReportingGroup is the only path that removes them,
 * which keeps the selection, the visible groups and the settings in step. Score scaling and the
 * non-scored-items option write straight into the same settings. TryStepNext gathers all errors
 * before the wizard may advance.
 */
using Surpass.Publisher.App.Validator;
using Surpass.Publisher.App.Wrappers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public class ReportingGroupsStepModel
        : StepModel
    {
        private readonly IViewRouter _router;
        private readonly TagGroupsSnapshot _tagGroupsSnapshot;
        private ReportingTagGroupModel _selectedTagGroup;
        private bool _isLoading;
        private bool _isLoaded;
        private bool _isScoreScalingEnabled;
        private int _scoreScalingMin;
        private int _scoreScalingMax;
        private IEnumerable<ReportingTagGroupModel> _tagGroups = Enumerable.Empty<ReportingTagGroupModel>();
        private ObservableCollection<ReportingTagValueModel> _selectedTagValues = new ObservableCollection<ReportingTagValueModel>();
        private readonly ObservableCollection<ReportingGroupModel> _reportingGroups = new ObservableCollection<ReportingGroupModel>();
        private IEnumerable<ValidationErrorModel> _validationErrors = Enumerable.Empty<ValidationErrorModel>();

        public ReportingGroupsStepModel(
            IViewRouter router,
            TagGroupsSnapshot tagGroupsSnapshot,
            QtiPublishSettings settings
        )
            : base(
                settings,
                "Reporting Groups",
                "Reporting groups are tag values (Surpass metadata) against which candidate performance is measured.")
        {
            _router = router;
            _tagGroupsSnapshot = tagGroupsSnapshot;
            // Only this first collection is subscribed here; later replacement collections are
            // subscribed in the SelectedTagGroup setter.
            _selectedTagValues.CollectionChanged += SelectedTagValuesChanged;
            // These are defaults used once scaling is enabled. The settings receive no
            // ScoreScaling until one of the scaling setters runs.
            _scoreScalingMin = 0;
            _scoreScalingMax = 100;
        }

        public override QtiPublishSettings Settings => (QtiPublishSettings)base.Settings;

        public IEnumerable<ReportingTagGroupModel> TagGroups
        {
            get => _tagGroups;
            private set => SetProperty(ref _tagGroups, value);
        }

        public ReportingTagGroupModel SelectedTagGroup
        {
            get => _selectedTagGroup;
            set
            {
                // The handler is detached from the current collection while the group changes, so
                // any edits made to it during the change notification add or remove no reporting
                // groups. The selection then continues in a fresh copy holding the same values,
                // and the handler is reattached to that copy.
                var selectedTagValues = new ObservableCollection<ReportingTagValueModel>(_selectedTagValues);
                SelectedTagValues.CollectionChanged -= SelectedTagValuesChanged;
                SetProperty(ref _selectedTagGroup, value);
                SelectedTagValues = selectedTagValues;
                SelectedTagValues.CollectionChanged += SelectedTagValuesChanged;
            }
        }

        public ObservableCollection<ReportingTagValueModel> SelectedTagValues
        {
            get => _selectedTagValues;
            private set => SetProperty(ref _selectedTagValues, value);
        }

        private void SelectedTagValuesChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                case NotifyCollectionChangedAction.Remove:
                    // Add supplies only NewItems and Remove only OldItems, so the missing side
                    // becomes an empty array. Reset, Replace and Move throw
                    // NotImplementedException.
                    var selectedTagValues = e.NewItems?.Cast<ReportingTagValueModel>().ToArray() ?? Array.Empty<ReportingTagValueModel>();
                    var unselectedTagValues = e.OldItems?.Cast<ReportingTagValueModel>().ToArray() ?? Array.Empty<ReportingTagValueModel>();
                    UpdateReportingGroups(selectedTagValues, unselectedTagValues);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        public IEnumerable<ReportingGroupModel> ReportingGroups => _reportingGroups;

        private void UpdateReportingGroups(ReportingTagValueModel[] selectedTagValues, ReportingTagValueModel[] unselectedTagValues)
        {
            foreach (var selectedTagValue in selectedTagValues)
            {
                // Each group receives the live list and the removal callback, so it can call
                // RemoveReportingGroup for itself.
                AddReportingGroup(new ReportingGroupModel(selectedTagValue, _reportingGroups, RemoveReportingGroup));
            }

            // ToArray takes a snapshot because RemoveReportingGroup changes _reportingGroups,
            // which cannot be modified while it is being enumerated.
            var reportingGroupsToRemove = _reportingGroups.Where(rg => unselectedTagValues.Contains(rg.TagValue)).ToArray();
            foreach (var reportingGroupToRemove in reportingGroupsToRemove)
            {
                RemoveReportingGroup(reportingGroupToRemove);
            }
        }

        private void AddReportingGroup(ReportingGroupModel reportingGroup)
        {
            _reportingGroups.Add(reportingGroup);
            Settings.ReportingGroups.Groups.Add(reportingGroup.TargetSettings);
        }

        private void RemoveReportingGroup(ReportingGroupModel reportingGroup)
        {
            // Deselecting the tag value raises a Remove event that re-enters
            // UpdateReportingGroups. By then the group is already gone from _reportingGroups, so
            // nothing more is removed and the recursion stops. Removing a group that is not in the
            // list does nothing.
            if (_reportingGroups.Remove(reportingGroup))
            {
                _selectedTagValues.Remove(reportingGroup.TagValue);
                Settings.ReportingGroups.Groups.Remove(reportingGroup.TargetSettings);
            }
        }

        public bool IncludeNonScoredItems
        {
            // The settings store the opposite flag, so this property inverts the value on both
            // read and write.
            get => !Settings.ReportingGroups.ExcludeNonScoredItems;
            set
            {
                Settings.ReportingGroups.ExcludeNonScoredItems = !value;
                OnPropertyChanged(nameof(IncludeNonScoredItems));
            }
        }

        public bool IsScoreScalingEnabled
        {
            get => _isScoreScalingEnabled;
            set
            {
                SetProperty(ref _isScoreScalingEnabled, value);
                UpdateScoreScalingSettings();
                // Toggling scaling clears min/max errors left from an earlier validation; Validate
                // recomputes them.
                ClearErrors(nameof(ScoreScalingMin));
                ClearErrors(nameof(ScoreScalingMax));
            }
        }

        [ValidScaleScoreRange]
        public int ScoreScalingMin
        {
            get => _scoreScalingMin;
            set
            {
                SetProperty(ref _scoreScalingMin, value);
                UpdateScoreScalingSettings();
            }
        }

        [ValidScaleScoreRange]
        public int ScoreScalingMax
        {
            get => _scoreScalingMax;
            set
            {
                SetProperty(ref _scoreScalingMax, value);
                UpdateScoreScalingSettings();
            }
        }

        /// <summary>
        /// With scaling on and bounds 10 and 200, the settings get ScoreScalingSettings(10, 200).
        /// With scaling off they get null, whatever the bounds.
        /// </summary>
        private void UpdateScoreScalingSettings() 
            => Settings.ReportingGroups.ScoreScaling = IsScoreScalingEnabled ? new ScoreScalingSettings(ScoreScalingMin, ScoreScalingMax) : null;

        public IEnumerable<ValidationErrorModel> ValidationErrors
        {
            get => _validationErrors;
            private set => SetProperty(ref _validationErrors, value);
        }

        public override void Activate()
        {
            // Loads only once. A load that failed or was cancelled leaves IsLoaded false, so the
            // next activation retries.
            if (!IsLoaded && !IsLoading)
            {
                _ = LoadTagGroupsAsync();
            }
        }

        public override bool TryStepNext()
        {
            // Validate is a lazy iterator, so ToArray runs every check once, including each
            // group's own Validate.
            ValidationErrors = Validate().ToArray();
            return !ValidationErrors.Any();
        }

        private IEnumerable<ValidationErrorModel> Validate()
        {
            // Individual Reporting Group validation
            foreach (var rg in ReportingGroups)
            {
                rg.Validate();
            }
        

            // Reporting Group Ident validation
            if (ReportingGroups.Any(x => x.IdentIsEmptyOrHasUnsupportedCharacters))
            {
                yield return new ValidationErrorModel("Unsupported characters", "One or more idents contain unsupported characters. Only alphanumeric and the following special characters are supported: full stop (.), colon (:), dash (-), and underscore (_)");
            }
            // Compares the number of distinct idents with the total. For example, idents "A", "A",
            // "B" give 2 against 3 and yield the duplicate error.
            if ((ReportingGroups.DistinctBy(x => x.Ident).Count() != ReportingGroups.Count()))
            {
                yield return new ValidationErrorModel("Duplicate Ident Names", "Identifier names must be unique");
            }

            // Scale Score Range validation
            ValidateAllProperties();
            if (GetErrors(nameof(ScoreScalingMin)).Any() || GetErrors(nameof(ScoreScalingMax)).Any())
            {
                yield return new ValidationErrorModel("Scale Score Min/Max fields exceeded", "Scale score range must be between 0-999 and the minimum cannot be higher than the maximum");
            }

            // Reporting Groups number validation 
            if (ReportingGroups.Count() > 25)
            {
                yield return new ValidationErrorModel("Reporting Groups number exceeded", "Maximum number of reporting groups is 25");
            }

        }

        public bool IsLoading
        {
            get => _isLoading;
            private set => SetProperty(ref _isLoading, value);
        }

        public bool IsLoaded
        {
            get => _isLoaded;
            private set => SetProperty(ref _isLoaded, value);
        }

        private async Task LoadTagGroupsAsync()
        {
            try
            {
                IsLoading = true;
                var tagGroups = await _tagGroupsSnapshot.GetTagGroupsAsync();

                TagGroups = tagGroups
                    .Select(tg =>
                    {
                        // Each tag value model carries its group's name alongside the value.
                        var tagValues = tg.Values.Select(tv => new ReportingTagValueModel(tg.Name, tv)).ToArray();
                        return new ReportingTagGroupModel(tg.Name, tagValues);
                    })
                    .ToArray();

                IsLoaded = true;
            }
            catch (OperationCanceledException)
            { }
            catch (AppException ex)
            {
                // An AppException is reported through the router, and cancellation above is
                // ignored. Both leave IsLoaded false, and finally clears IsLoading, so a later
                // Activate retries the load.
                _router.ShowErrorDialog(ex.Message);
            }
            finally
            {
                IsLoading = false;
            }
        }
    }
}
