/*
 * Lets the user pick tag values from loaded tag groups and turns each picked value into a
 * reporting group whose ident and title edit a ReportingGroup held in
 * Settings.ReportingGroups.Groups. Changes to SelectedTagValues drive the adding and removing of
 * ReportingGroupModel rows, and each change is mirrored into the settings list. Deselecting a row
 * through its command takes it out of both places. The validation attributes read state from
 * elsewhere: ident uniqueness looks at the step's shared _reportingGroups through
 * AllReportingGroups, and the scale range check reads the step model itself.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.RegularExpressions;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Views._PublishWizardInternals;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class ReportingGroupsStepModel : StepModel
{
    private readonly IViewRouter _router;
    private readonly TagGroupsSnapshot _tagGroupsSnapshot;

    private ReportingTagGroupModel _selectedTagGroup = null!;
    private bool _isLoading, _isLoaded;
    private bool _isScoreScalingEnabled;
    private int _scoreScalingMin;
    private int _scoreScalingMax;
    private IEnumerable<ReportingTagGroupModel> _tagGroups = Enumerable.Empty<ReportingTagGroupModel>();
    private ObservableCollection<ReportingTagValueModel> _selectedTagValues = new();
    private readonly ObservableCollection<ReportingGroupModel> _reportingGroups = new();
    private IEnumerable<ValidationErrorModel> _validationErrors = Enumerable.Empty<ValidationErrorModel>();

    public ReportingGroupsStepModel(
        IViewRouter router,
        TagGroupsSnapshot tagGroupsSnapshot,
        QtiPublishSettings settings
    )
        : base(settings, "Reporting Groups", "Reporting groups are tag values (Surpass metadata) against which candidate performance is measured.")
    {
        _router = router;
        _tagGroupsSnapshot = tagGroupsSnapshot;

        _selectedTagValues.CollectionChanged += SelectedTagValuesChanged;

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
            // The current selection is copied and the handler detached before the group changes,
            // so no later edit to the old collection reaches SelectedTagValuesChanged and existing
            // reporting groups survive. The new collection starts with the previous values and
            // gets the handler back.
            var backup = new ObservableCollection<ReportingTagValueModel>(_selectedTagValues);

            SelectedTagValues.CollectionChanged -= SelectedTagValuesChanged;
            SetProperty(ref _selectedTagGroup, value);
            SelectedTagValues = backup;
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
            // Only Add and Remove are handled; a Reset or Replace changes no reporting groups.
            case NotifyCollectionChangedAction.Add or NotifyCollectionChangedAction.Remove:
                var newItems = e.NewItems?.Cast<ReportingTagValueModel>().ToArray() ?? Array.Empty<ReportingTagValueModel>();
                var oldItems = e.OldItems?.Cast<ReportingTagValueModel>().ToArray() ?? Array.Empty<ReportingTagValueModel>();
                UpdateReportingGroups(newItems, oldItems);
                break;
            default:
                break;
        }
    }

    public IEnumerable<ReportingGroupModel> ReportingGroups => _reportingGroups;

    private void UpdateReportingGroups(ReportingTagValueModel[] selectedTagValues, ReportingTagValueModel[] unselectedTagValues)
    {
        foreach (var tagValue in selectedTagValues)
        {
            // Every group shares _reportingGroups as its AllReportingGroups and gets
            // RemoveReportingGroup as its deselect callback.
            AddReportingGroup(new ReportingGroupModel(tagValue, _reportingGroups, RemoveReportingGroup));
        }

        // The matches are copied into an array first, because RemoveReportingGroup changes
        // _reportingGroups while the loop runs.
        foreach (var reportingGroup in _reportingGroups.Where(rg => unselectedTagValues.Contains(rg.TagValue)).ToArray())
        {
            RemoveReportingGroup(reportingGroup);
        }
    }

    private void AddReportingGroup(ReportingGroupModel reportingGroup)
    {
        _reportingGroups.Add(reportingGroup);
        Settings.ReportingGroups.Groups.Add(reportingGroup.TargetSettings);
    }

    private void RemoveReportingGroup(ReportingGroupModel reportingGroup)
    {
        // When the row's deselect command calls this, removing the tag value raises a Remove
        // event. UpdateReportingGroups then finds no group for that value, since it is already
        // gone, so the calls do not repeat. When the value was already unselected, the Remove call
        // finds nothing.
        if (_reportingGroups.Remove(reportingGroup))
        {
            _selectedTagValues.Remove(reportingGroup.TagValue);
            Settings.ReportingGroups.Groups.Remove(reportingGroup.TargetSettings);
        }
    }

    public bool IncludeNonScoredItems
    {
        // The UI option is the inverse of the stored exclude flag.
        get => !Settings.ReportingGroups.ExcludeNonScoredItems;
        set
        {
            Settings.ReportingGroups.ExcludeNonScoredItems = !value;
            OnPropertyChanged();
        }
    }

    public bool IsScoreScalingEnabled
    {
        get => _isScoreScalingEnabled;
        set
        {
            // Switching scaling on or off clears old range errors for both fields. They are
            // checked again in Validate.
            SetProperty(ref _isScoreScalingEnabled, value);
            UpdateScoreScalingSettings();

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
    /// When scaling is off the setting becomes null, but the local min and max remain, so turning
    /// it back on restores them. With the defaults this yields ScoreScalingSettings(0, 100).
    /// </summary>
    private void UpdateScoreScalingSettings()
        => Settings.ReportingGroups.ScoreScaling =
            IsScoreScalingEnabled
                ? new ScoreScalingSettings(ScoreScalingMin, ScoreScalingMax)
                : null;

    public IEnumerable<ValidationErrorModel> ValidationErrors
    {
        get => _validationErrors;
        private set => SetProperty(ref _validationErrors, value);
    }

    public override void Activate()
    {
        // The load is not awaited. IsLoading keeps a second load from starting while one runs, and
        // a failed load leaves IsLoaded false, so the next activation tries again.
        if (!IsLoaded && !IsLoading)
        {
            LoadTagGroupsAsync();
        }
    }

    public override bool TryStepNext()
    {
        // Validate is a lazy iterator that also runs validation as a side effect. ToArray makes
        // every check run, and not only those up to the first error.
        ValidationErrors = Validate().ToArray();
        return !ValidationErrors.Any();
    }

    private IEnumerable<ValidationErrorModel> Validate()
    {
        // This must run first, because the per-group flags read below are set by
        // reportingGroup.Validate.
        foreach (var reportingGroup in ReportingGroups)
        {
            reportingGroup.Validate();
        }

        // This flag is also set for missing or duplicate idents, so two groups with the ident "A"
        // produce both this error and the duplicate one.
        if (ReportingGroups.Any(x => x.IdentIsEmptyOrHasUnsupportedCharacters))
        {
            yield return new ValidationErrorModel(
                "Unsupported characters",
                "One or more idents contain unsupported characters. Only alphanumeric and the following special characters are supported: full stop (.), colon (:), dash (-), and underscore (_)"
            );
        }

        // The comparison is by exact string, so "A" and "a" count as distinct.
        if (ReportingGroups.DistinctBy(x => x.Ident).Count() != ReportingGroups.Count())
        {
            yield return new ValidationErrorModel(
                "Duplicate Ident Names",
                "Identifier names must be unique"
            );
        }

        // This runs ValidScaleScoreRange on both ScoreScalingMin and ScoreScalingMax, and the
        // check below reads its results.
        ValidateAllProperties();
        if (GetErrors(nameof(ScoreScalingMin)).Any() || GetErrors(nameof(ScoreScalingMax)).Any())
        {
            yield return new ValidationErrorModel(
                "Scale Score Min/Max fields exceeded",
                $"Scale score range must be between 0-999 and the minimum cannot be higher than the maximum"
            );
        }

        // With 26 selected tag values this fails, even though every group was created.
        if (ReportingGroups.Count() > 25)
        {
            yield return new ValidationErrorModel(
                "Reporting Groups number exceeded",
                $"Maximum number of reporting groups is 25"
            );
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
            TagGroups = (await _tagGroupsSnapshot.GetTagGroupsAsync()).Select(tg =>
            {
                // Each value model carries its group's name, which is later copied into
                // ReportingGroup.TagGroupName.
                var tagValues = tg.Values.Select(tv => new ReportingTagValueModel(tg.Name, tv)).ToArray();
                return new ReportingTagGroupModel(tg.Name, tagValues);
            })
            .ToArray();
            IsLoaded = true;
        }
        catch (OperationCanceledException)
        {
            // A cancelled load ends silently and leaves IsLoaded false.
            return;
        }
        catch (AppException ex)
        {
            // An AppException is shown to the user. Other exception types are not caught here.
            _router.ShowErrorDialog(ex.Message);
            return;
        }
        finally
        {
            // IsLoading is reset on every path, so Activate can start a new load.
            IsLoading = false;
        }
    }
}

/// <summary>
/// A row for one selected tag value. Its Ident and Title read and write the ReportingGroup stored
/// in the publish settings, and Validate turns the attribute results into flags that the step
/// reads.
/// </summary>
public class ReportingGroupModel : ObservableValidator
{
    private const string IdentRequiredErrorMessage = "The Ident value required";
    private const string IdentHasUnsupportedCharactersErrorMessage = "The Ident value contains unsupported characters";
    private const string IdentIsNotUniqueErrorMessage = "The Ident value must be unique";

    public static int IdentMaxLength => 36;
    public static int TitleMaxLength => 255;

    public ReportingGroupModel(
        ReportingTagValueModel tagValue,
        IEnumerable<ReportingGroupModel> allReportingGroups,
        Action<ReportingGroupModel> onDeselect
    )
    {
        TagValue = tagValue;
        AllReportingGroups = allReportingGroups;

        var value = tagValue.ValueName;
        // Ident and title default to the tag value name, cut to their maximum lengths. A
        // 40-character value gives a 36-character ident and the full 40-character title. Two
        // values sharing their first 36 characters therefore start with the same ident, which the
        // uniqueness check reports.
        TargetSettings = new ReportingGroup
        {
            TagGroupName = tagValue.GroupName,
            TagValueName = value,
            Ident = value[..Math.Min(value.Length, IdentMaxLength)],
            Title = value[..Math.Min(value.Length, TitleMaxLength)],
        };

        // The row passes itself to the owner's callback, which is RemoveReportingGroup for the
        // step.
        DeselectCommand = new RelayCommand(() => onDeselect(this));
    }

    public IEnumerable<ReportingGroupModel> AllReportingGroups { get; }
    public ReportingTagValueModel TagValue { get; }
    public ReportingGroup TargetSettings { get; }

    [Required(ErrorMessage = IdentRequiredErrorMessage)]
    [ReportingGroupIdentSupportedCharactersOnly(ErrorMessage = IdentHasUnsupportedCharactersErrorMessage)]
    [ReportingGroupIdentUnique(ErrorMessage = IdentIsNotUniqueErrorMessage)]
    public string Ident
    {
        get => TargetSettings.Ident;
        set
        {
            TargetSettings.Ident = value;
            OnPropertyChanged();
        }
    }

    public string Title
    {
        get => TargetSettings.Title;
        set
        {
            TargetSettings.Title = value;
            OnPropertyChanged();
        }
    }

    public ICommand DeselectCommand { get; }

    public bool IdentIsEmptyOrHasUnsupportedCharacters { get; private set; }
    public bool IdentIsNotUnique { get; private set; }

    public void Validate()
    {
        ValidateAllProperties();

        // Errors are identified by message text, so the attributes' ErrorMessage values must stay
        // equal to these constants.
        var identErrors = GetErrors(nameof(Ident)).Select(x => x.ErrorMessage!).ToArray();

        // Despite its name, this flag is true for any of the three ident errors, including a
        // missing or duplicate ident.
        IdentIsEmptyOrHasUnsupportedCharacters = identErrors.Any(msg =>
            msg == IdentHasUnsupportedCharactersErrorMessage ||
            msg == IdentIsNotUniqueErrorMessage ||
            msg == IdentRequiredErrorMessage);

        IdentIsNotUnique = identErrors.Contains(IdentIsNotUniqueErrorMessage);
    }
}

public sealed partial class ReportingGroupIdentSupportedCharactersOnlyAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        // A null value becomes an empty string, which the pattern accepts; an empty ident is left
        // for Required to report.
        var identValue = value as string ?? "";
        if (!SupportedCharactersOnly().IsMatch(identValue))
            return new ValidationResult(ErrorMessage);

        return ValidationResult.Success;
    }

    /// <summary>
    /// The pattern allows hyphen, full stop, colon, ASCII letters, underscore and digits. Without
    /// RegexOptions.ECMAScript, .NET \d also matches non-ASCII decimal digits.
    /// </summary>
    [GeneratedRegex(@"^[-.:A-Z_a-z\d]*$")]
    private static partial Regex SupportedCharactersOnly();
}

public class ReportingGroupIdentUniqueAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext context)
    {
        var ident = value as string ?? "";
        // The list includes this row, so a count above one means another row has the same ident.
        // For idents "X", "X" and "Y", both "X" rows fail.
        var groups = ((ReportingGroupModel)context.ObjectInstance).AllReportingGroups.Select(x => x.Ident).ToArray();
        if (groups.Count(x => x == ident) > 1)
        {
            return new ValidationResult(ErrorMessage);
        }

        return ValidationResult.Success;
    }
}

public class ValidScaleScoreRangeAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        // The cast means this attribute works only on ReportingGroupsStepModel properties. It
        // checks only that the minimum is below the maximum, and only while scaling is on.
        var result = (ReportingGroupsStepModel)validationContext.ObjectInstance;
        if (result.IsScoreScalingEnabled && result.ScoreScalingMin >= result.ScoreScalingMax)
        {
            // Both member names are given, so a range of 50 to 50 marks both fields as invalid.
            return new ValidationResult("The scale score range minimum must be less than the maximum", new[] { nameof(result.ScoreScalingMin), nameof(result.ScoreScalingMax) });
        }

        return ValidationResult.Success;
    }
}
