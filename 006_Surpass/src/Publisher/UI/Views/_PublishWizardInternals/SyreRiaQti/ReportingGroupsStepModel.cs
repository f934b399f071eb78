/*
 * Drives the wizard step where tag values are chosen as QTI reporting groups and score scaling is
 * configured. Tag groups load once from the snapshot on activation; adding or removing entries in
 * SelectedTagValues creates or drops matching ReportingGroupModel instances and their
 * ReportingGroup objects in Settings.ReportingGroups.Groups. Score-scaling and non-scored-item
 * properties write into the same settings object as they change, so the settings mirror the step.
 * TryStepNext runs group and property validation and blocks moving on while any error is produced.
 */
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Views._PublishWizardInternals;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class ReportingGroupsStepModel : StepModel
{
    public ReportingGroupsStepModel(IViewRouter router,
        TagGroupsSnapshot tagGroupsSnapshot,
        QtiPublishSettings settings) :
        base(settings,
            "Reporting Groups",
            "Reporting groups are tag values (Surpass metadata) against which candidate performance is measured.")
    {
        _router = router;
        _tagGroupsSnapshot = tagGroupsSnapshot;
        // Attached here so the initial empty collection already feeds UpdateReportingGroups; the
        // SelectedTagGroup setter moves this subscription to each replacement collection.
        _selectedTagValues.CollectionChanged += SelectedTagValuesChanged;
        
        // Fields are set directly, so the settings hold no ScoreScaling object until one of the
        // scaling setters runs.
        _scoreScalingMin = 0;
        _scoreScalingMax = 100;
    }

    /// <summary>
    /// The cast holds because the constructor passes QtiPublishSettings to the base.
    /// </summary>
    public override QtiPublishSettings Settings =>
        (QtiPublishSettings)base.Settings;

    public IEnumerable<ReportingTagGroupModel> TagGroups
    {
        get => _tagGroups;
        private set => SetProperty(ref _tagGroups, value);
    }

    public ReportingTagGroupModel? SelectedTagGroup
    {
        get => _selectedTagGroup;
        set
        {
            // The current selection is copied and the handler detached before the group changes,
            // so anything that edits the old collection in response to the group change does not
            // remove reporting groups; the copy then becomes the live, subscribed collection,
            // keeping the selection across groups.
            var lastSelectedTagValues = new ObservableCollection<ReportingTagValueModel>(_selectedTagValues);
            SelectedTagValues.CollectionChanged -= SelectedTagValuesChanged;
            SetProperty(ref _selectedTagGroup, value);
            SelectedTagValues = lastSelectedTagValues;
            SelectedTagValues.CollectionChanged += SelectedTagValuesChanged;
        }
    }

    /// <summary>
    ///     Gets the collection of selected tag values for the currently selected tag group (<see cref="SelectedTagGroup" />).
    /// </summary>
    public ObservableCollection<ReportingTagValueModel> SelectedTagValues
    {
        get => _selectedTagValues;
        private set => SetProperty(ref _selectedTagValues, value);
    }

    private void SelectedTagValuesChanged(object? sender, 
        NotifyCollectionChangedEventArgs e)
    {
        // Only Add and Remove are handled; any other action, such as Reset from Clear, throws.
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
            case NotifyCollectionChangedAction.Remove:
                // A missing item list becomes an empty array, so an Add passes only new items and
                // a Remove only old ones.
                var newItems = e.NewItems?.Cast<ReportingTagValueModel>().ToArray() ?? [];
                var oldItems = e.OldItems?.Cast<ReportingTagValueModel>().ToArray() ?? [];
                UpdateReportingGroups(newItems, oldItems);
            break;
            default:
                throw new NotImplementedException();
        }
    }
    
    public IEnumerable<ReportingGroupModel> ReportingGroups => _reportingGroups;

    private void UpdateReportingGroups(
        ReportingTagValueModel[] selectedTagValues,
        ReportingTagValueModel[] unselectedTagValues)
    {
        // Each newly selected value gets a group that shares the live _reportingGroups collection,
        // so its uniqueness check sees the current groups, and RemoveReportingGroup as its
        // deselect callback.
        foreach (var selectedTagValue in selectedTagValues)
            AddReportingGroup(new ReportingGroupModel(selectedTagValue, _reportingGroups, RemoveReportingGroup));

        // Contains uses record value equality on GroupName and ValueName, and ToArray takes a copy
        // because RemoveReportingGroup edits _reportingGroups during the loop.
        foreach (var reportingGroup in _reportingGroups
                     .Where(rg => unselectedTagValues.Contains(rg.TagValue))
                     .ToArray())
            RemoveReportingGroup(reportingGroup);
    }

    private void AddReportingGroup(ReportingGroupModel reportingGroup)
    {
        _reportingGroups.Add(reportingGroup);
        Settings.ReportingGroups.Groups.Add(reportingGroup.TargetSettings);
    }

    private void RemoveReportingGroup(ReportingGroupModel reportingGroup)
    {
        // Removing from _reportingGroups first matters: the following _selectedTagValues removal
        // raises Remove again, and UpdateReportingGroups then finds no group left for that tag
        // value, so the call does not repeat.
        if (_reportingGroups.Remove(reportingGroup))
        {
            _selectedTagValues.Remove(reportingGroup.TagValue);
            Settings.ReportingGroups.Groups.Remove(reportingGroup.TargetSettings);
        }
    }

    public bool IncludeNonScoredItems
    {
        // The stored flag is the inverse, so including non-scored items stores false.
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
            // Update settings when toggled - property changes should only result in side effects for the lifetime of the step model.
            // This ensures the step model is uncoupled from the rest of the steps (after this step is transitioned from),
            // and also ensures changes are reflected in the settings when navigating back and forth between steps.
            UpdateScoreScalingSettings();
            
            // Clear errors associated with the field min/max validation to avoid reusing and mutating a shared ValidationResult instance.
            // Without this, when ScoreScalingMin becomes valid (e.g. 22), all valid min values share the same cached ValidationResult
            // instance ("no errors"). When Validate() later calls ValidateAllProperties(), the library mutates the shared
            // instance by adding errors, causing ALL fields to show errors (e.g. entering 22 for both fields makes both report an error).
            // ValidateAllProperties() doesn't clear previous errors (but it probably should), so we must clear them ourselves to create a fresh ValidationResult instance.
            ClearErrors(nameof(ScoreScalingMin));
            ClearErrors(nameof(ScoreScalingMax));
        }  
    }
    
    private bool _isScoreScalingEnabled;
    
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
    
    private int _scoreScalingMin;
     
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
    /// Disabled scaling stores null; enabled with min 0 and max 100 stores ScoreScalingSettings(0,
    /// 100), rebuilt on every change.
    /// </summary>
    private void UpdateScoreScalingSettings() => Settings.ReportingGroups.ScoreScaling = 
        IsScoreScalingEnabled 
            ? new ScoreScalingSettings(ScoreScalingMin, ScoreScalingMax) 
            : null;

    private int _scoreScalingMax;

    public IEnumerable<ValidationErrorModel> ValidationErrors
    {
        get => _validationErrors;
        private set => SetProperty(ref _validationErrors, value);
    }

    public override void Activate()
    {
        // Loading is started without awaiting; a load that failed with AppException leaves
        // IsLoaded false, so the next activation retries.
        if (!IsLoaded && !IsLoading)
            LoadTagGroupsAsync();
    }

    public override bool TryStepNext()
    {
        // ToArray runs the lazy Validate to the end, so every check executes and the result stays
        // stable for binding.
        ValidationErrors = Validate().ToArray();
        return !ValidationErrors.Any();
    }

    private IEnumerable<ValidationErrorModel> Validate()
    {
        // Groups validate first so their flags are fresh before the checks below read them.
        foreach (var reportingGroup in ReportingGroups) reportingGroup.Validate();

        if (ReportingGroups.Any(x => x.IdentIsEmptyOrHasUnsupportedCharacters))
            yield return new ValidationErrorModel("Unsupported characters",
                "One or more idents contain unsupported characters. Only alphanumeric and the following special characters are supported: full stop (.), colon (:), dash (-), and underscore (_)");

        // Distinct uses ordinal string equality, so "A1" and "a1" count as different idents.
        if (ReportingGroups.DistinctBy(x => x.Ident).Count() != ReportingGroups.Count())
            yield return new ValidationErrorModel("Duplicate Ident Names", "Identifier names must be unique");
        
        // This runs the ValidScaleScoreRange checks on ScoreScalingMin and ScoreScalingMax.
        ValidateAllProperties();
        if (GetErrors(nameof(ScoreScalingMin)).Any() || GetErrors(nameof(ScoreScalingMax)).Any())
            yield return new ValidationErrorModel("Scale Score Min/Max fields exceeded",
                "Scale score range must be between 0-999 and the minimum cannot be higher than the maximum");

        // Twenty-five groups pass; a twenty-sixth adds this error.
        if (ReportingGroups.Count() > 25)
            yield return new ValidationErrorModel("Reporting Groups number exceeded",
                "Maximum number of reporting groups is 25");
    }

    
    private readonly IViewRouter _router;
    private readonly TagGroupsSnapshot _tagGroupsSnapshot;
    private ReportingTagGroupModel? _selectedTagGroup;
    private IEnumerable<ReportingTagGroupModel> _tagGroups = Enumerable.Empty<ReportingTagGroupModel>();
    private ObservableCollection<ReportingTagValueModel> _selectedTagValues = new();
    private readonly ObservableCollection<ReportingGroupModel> _reportingGroups = new();
    private IEnumerable<ValidationErrorModel> _validationErrors = Enumerable.Empty<ValidationErrorModel>();

    #region Loading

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
            // Tag values are wrapped with their group name so each ReportingTagValueModel
            // identifies its group on its own.
            var tagGroups = await _tagGroupsSnapshot.GetTagGroupsAsync();
            TagGroups = tagGroups.Select(tg => new ReportingTagGroupModel(
                    tg.Name,
                    tg.Values.Select(tv => new ReportingTagValueModel(tg.Name, tv)).ToArray()))
                .ToArray();
            IsLoaded = true;
        }
        catch (OperationCanceledException)
        {
            // Cancellation returns quietly without an error dialog, while finally still clears
            // IsLoading; IsLoaded stays false.
            return;
        }
        catch (AppException exception)
        {
            _router.ShowErrorDialog(exception.Message);
        }
        finally
        {
            IsLoading = false;
        }
    }

    private bool _isLoading;
    private bool _isLoaded;

    #endregion
}
