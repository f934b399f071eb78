/*
 * Edits the spreadsheet export's content flags and item identifier choice for one wizard step.
 * Every property reads from and writes straight into Settings.ContentSettings, so the step keeps
 * no copy of its own and the shared settings object is always current. Each flag setter also
 * raises a change for IsAllSelected. That lets a tri-state "select all" box follow the sixteen
 * flags and set them all at once.
 */
using System.Linq;
using Surpass.Common.Wpf.ComponentLibrary.Infrastructure;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;

public class DataInclusionStepModel : StepModel
{
    /// <summary>
    /// The identifier choices are fixed to three entries, and the settings object passed here is
    /// the same instance the other spreadsheet steps receive.
    /// </summary>
    public DataInclusionStepModel(SpreadsheetPublishSettings settings) :
        base(settings, "Data Inclusion", "")
    {
        IdentifierOptions =
        [
            Named.FromDescription(ItemIdentifierType.ImportedId),
            Named.FromDescription(ItemIdentifierType.MyEvsanorItemId),
            Named.From(ItemIdentifierType.Both, "Both")
        ];
        // First throws InvalidOperationException if the incoming ItemIdentifier matches none of
        // the three options, so the settings must already hold one of those values.
        _selectedIdentifierOption =
            IdentifierOptions.First(x => x.Value == settings.ContentSettings.ItemIdentifier);
    }

    /// <summary>
    /// The cast relies on base.Settings returning the SpreadsheetPublishSettings given to the
    /// constructor; any other type would throw InvalidCastException here.
    /// </summary>
    public override SpreadsheetPublishSettings Settings => (SpreadsheetPublishSettings)base.Settings;

    /// <summary>
    /// The options are built once per step and never change, so the binding source and the selected
    /// item share references.
    /// </summary>
    public Named<ItemIdentifierType>[] IdentifierOptions { get; }

    private Named<ItemIdentifierType> _selectedIdentifierOption;

    /// <summary>
    /// The setter writes the chosen value into the settings after raising the change, so the field
    /// and ContentSettings.ItemIdentifier stay in step.
    /// </summary>
    public Named<ItemIdentifierType> SelectedIdentifierOption
    {
        get => _selectedIdentifierOption;
        set
        {
            SetProperty(ref _selectedIdentifierOption, value);
            Settings.ContentSettings.ItemIdentifier = value.Value;
        }
    }

    /// <summary>
    /// Each flag follows the same pattern: it writes through to ContentSettings, then raises its
    /// own change and one for IsAllSelected, because the aggregate is computed from all the flags
    /// and would otherwise show a stale state.
    /// </summary>
    public bool IsSubjectRefIncluded
    {
        get => Settings.ContentSettings.IsSubjectRefIncluded;
        set
        {
            Settings.ContentSettings.IsSubjectRefIncluded = value;
            OnPropertyChanged(nameof(IsSubjectRefIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsScoreIncluded
    {
        get => Settings.ContentSettings.IsScoreIncluded;
        set
        {
            Settings.ContentSettings.IsScoreIncluded = value;
            OnPropertyChanged(nameof(IsScoreIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsScoreSettingsIncluded
    {
        get => Settings.ContentSettings.IsScoreSettingsIncluded;
        set
        {
            Settings.ContentSettings.IsScoreSettingsIncluded = value;
            OnPropertyChanged(nameof(IsScoreSettingsIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsCitationsIncluded
    {
        get => Settings.ContentSettings.IsCitationsIncluded;
        set
        {
            Settings.ContentSettings.IsCitationsIncluded = value;
            OnPropertyChanged(nameof(IsCitationsIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsTestFormEnemiesIncluded
    {
        get => Settings.ContentSettings.IsTestFormEnemiesIncluded;
        set
        {
            Settings.ContentSettings.IsTestFormEnemiesIncluded = value;
            OnPropertyChanged(nameof(IsTestFormEnemiesIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsSectionEnemiesIncluded
    {
        get => Settings.ContentSettings.IsSectionEnemiesIncluded;
        set
        {
            Settings.ContentSettings.IsSectionEnemiesIncluded = value;
            OnPropertyChanged(nameof(IsSectionEnemiesIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsVersionIncluded
    {
        get => Settings.ContentSettings.IsVersionIncluded;
        set
        {
            Settings.ContentSettings.IsVersionIncluded = value;
            OnPropertyChanged(nameof(IsVersionIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsPurposeIncluded
    {
        get => Settings.ContentSettings.IsPurposeIncluded;
        set
        {
            Settings.ContentSettings.IsPurposeIncluded = value;
            OnPropertyChanged(nameof(IsPurposeIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsQuestionTextIncluded
    {
        get => Settings.ContentSettings.IsQuestionTextIncluded;
        set
        {
            Settings.ContentSettings.IsQuestionTextIncluded = value;
            OnPropertyChanged(nameof(IsQuestionTextIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsOptionLabelsIncluded
    {
        get => Settings.ContentSettings.IsOptionLabelsIncluded;
        set
        {
            Settings.ContentSettings.IsOptionLabelsIncluded = value;
            OnPropertyChanged(nameof(IsOptionLabelsIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsAnswerOptionsIncluded
    {
        get => Settings.ContentSettings.IsAnswerOptionsIncluded;
        set
        {
            Settings.ContentSettings.IsAnswerOptionsIncluded = value;
            OnPropertyChanged(nameof(IsAnswerOptionsIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsCorrectAnsweIncluded
    {
        get => Settings.ContentSettings.IsCorrectAnsweIncluded;
        set
        {
            Settings.ContentSettings.IsCorrectAnsweIncluded = value;
            OnPropertyChanged(nameof(IsCorrectAnsweIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsToolsIncluded
    {
        get => Settings.ContentSettings.IsToolsIncluded;
        set
        {
            Settings.ContentSettings.IsToolsIncluded = value;
            OnPropertyChanged(nameof(IsToolsIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsMediaIncluded
    {
        get => Settings.ContentSettings.IsMediaIncluded;
        set
        {
            Settings.ContentSettings.IsMediaIncluded = value;
            OnPropertyChanged(nameof(IsMediaIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    public bool IsSourceMaterialIncluded
    {
        get => Settings.ContentSettings.IsSourceMaterialIncluded;
        set
        {
            Settings.ContentSettings.IsSourceMaterialIncluded = value;
            OnPropertyChanged(nameof(IsSourceMaterialIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    /// <summary>
    /// Adding a new flag means adding it to the IsAllSelected array and to the setter chain as
    /// well, or the select-all box will ignore it.
    /// </summary>
    public bool IsAnswerOptionsSettingsIncluded
    {
        get => Settings.ContentSettings.IsAnswerOptionsSettingsIncluded;
        set
        {
            Settings.ContentSettings.IsAnswerOptionsSettingsIncluded = value;
            OnPropertyChanged(nameof(IsAnswerOptionsSettingsIncluded));
            OnPropertyChanged(nameof(IsAllSelected));
        }
    }

    /// <summary>
    /// Nullable bool so a bound checkbox can show checked, unchecked or indeterminate.
    /// </summary>
    public bool? IsAllSelected
    {
        get
        {
            // Rebuilt on every read from the live settings, so nothing is cached that could drift.
            var all = new[]
            {
                IsSubjectRefIncluded,
                IsScoreIncluded,
                IsScoreSettingsIncluded,
                IsCitationsIncluded,
                IsTestFormEnemiesIncluded,
                IsSectionEnemiesIncluded,
                IsVersionIncluded,
                IsPurposeIncluded,
                IsQuestionTextIncluded,
                IsOptionLabelsIncluded,
                IsAnswerOptionsIncluded,
                IsCorrectAnsweIncluded,
                IsToolsIncluded,
                IsMediaIncluded,
                IsSourceMaterialIncluded,
                IsAnswerOptionsSettingsIncluded
            };

            var countTrue = all.Count(x => x);
            // With 16 flags: 16 true gives true, 0 true gives false, and 5 true gives null, the
            // mixed state.
            return countTrue == all.Length ? true : countTrue == 0 ? false : null;
        }
        set
        {
            // Both null and false clear every flag; only an explicit true sets them all.
            var newValue = value == true;
            // Chained assignment runs from the innermost setter outward. Each setter raises
            // IsAllSelected, so listeners see up to sixteen notifications, and the intermediate
            // ones may report the mixed state.
            IsSubjectRefIncluded =
                IsScoreIncluded =
                    IsScoreSettingsIncluded =
                        IsCitationsIncluded =
                            IsTestFormEnemiesIncluded =
                                IsSectionEnemiesIncluded =
                                    IsVersionIncluded =
                                        IsPurposeIncluded =
                                            IsQuestionTextIncluded =
                                                IsOptionLabelsIncluded =
                                                    IsAnswerOptionsIncluded =
                                                        IsCorrectAnsweIncluded =
                                                            IsToolsIncluded =
                                                                IsMediaIncluded =
                                                                    IsSourceMaterialIncluded =
                                                                        IsAnswerOptionsSettingsIncluded = newValue;
        }
    }
}
