/*
 * Backs the spreadsheet wizard's data inclusion step. It offers three item identifier choices and
 * sixteen boolean column flags, and each one reads and writes straight through to the shared
 * SpreadsheetPublishSettings.ContentSettings, so later steps see the choices without a separate
 * save. Every flag setter also raises a change for IsAllSelected. That property is a three-state
 * aggregate: its getter counts the flags and its setter writes all of them at once.
 */
using System.Linq;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.Spreadsheet;

public class DataInclusionStepModel : StepModel
{
    public DataInclusionStepModel(SpreadsheetPublishSettings settings) : base(settings, "Data Inclusion", "")
    {
        // The three options pair each ItemIdentifierType with a display label: Id and Name take
        // theirs from the enum description, while Composite is labelled "Both".
        IdentifierOptions =
        [
            Named.FromDescription(ItemIdentifierType.Id),
            Named.FromDescription(ItemIdentifierType.Name),
            Named.From(ItemIdentifierType.Composite, "Both"),
        ];
        // Selection starts from whatever the settings already hold. First throws
        // InvalidOperationException if that value matches none of the three options, so a new
        // identifier type also needs an option added above.
        _selectedIdentifierOption = IdentifierOptions.First(x => x.Value == settings.ContentSettings.ItemIdentifier);
    }

    /// <summary>
    /// Narrows the base Settings to the spreadsheet settings type handed to the base constructor,
    /// giving typed access to ContentSettings.
    /// </summary>
    public override SpreadsheetPublishSettings Settings => (SpreadsheetPublishSettings)base.Settings;

    public Named<ItemIdentifierType>[] IdentifierOptions { get; }

    /// <summary>
    /// Only records which option object the view shows; the value the publish step's summary reads
    /// is the one written into ContentSettings.ItemIdentifier.
    /// </summary>
    private Named<ItemIdentifierType> _selectedIdentifierOption;
    public Named<ItemIdentifierType> SelectedIdentifierOption
    {
        get => _selectedIdentifierOption;
        set
        {
            // SetProperty notifies only when the value differs, but the next line writes the
            // settings on every set, so the field and the settings stay aligned either way.
            SetProperty(ref _selectedIdentifierOption, value);
            Settings.ContentSettings.ItemIdentifier = value.Value;
        }
    }

    /// <summary>
    /// Each flag below follows one pattern: the getter reads ContentSettings, and the setter writes
    /// it and then notifies both itself and IsAllSelected. The aggregate is computed from all
    /// sixteen flags and has no field of its own that would raise a change.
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
    /// Three-state select-all: true when every flag is set, false when none is, null when only some
    /// are.
    /// </summary>
    public bool? IsAllSelected
    {
        get
        {
            // A new flag must be listed in this array and also in the setter chain below, or the
            // aggregate will not count or set it.
            var selections = new[]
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
                IsAnswerOptionsSettingsIncluded,
            };
            // Example: with Score and Media on and the other fourteen off, selectionsMade is 2,
            // which matches neither 16 nor 0, so the getter returns null.
            var selectionsMade = selections.Count(x => x);

            if (selectionsMade == selections.Length)
            {
                return true;
            }

            if (selectionsMade == 0)
            {
                return false;
            }

            return null;
        }
        // The chained assignment runs right to left through each property setter, so every flag is
        // written to the settings and raises its own and IsAllSelected notifications. Null is
        // treated as false, so it clears all sixteen.
        set
        {
            IsSubjectRefIncluded = IsScoreIncluded = IsScoreSettingsIncluded = IsCitationsIncluded =
                IsTestFormEnemiesIncluded = IsSectionEnemiesIncluded = IsVersionIncluded = IsPurposeIncluded =
                IsQuestionTextIncluded = IsOptionLabelsIncluded = IsAnswerOptionsIncluded = IsCorrectAnsweIncluded =
                IsToolsIncluded = IsMediaIncluded = IsSourceMaterialIncluded = IsAnswerOptionsSettingsIncluded =
                    value ?? false;
        }
    }
}
