/*
 * Wraps one selected tag value as an editable reporting group whose Ident and Title write straight
 * into the ReportingGroup settings object it owns. Validation attributes on Ident run only when
 * Validate is called, which then condenses the errors into two flags read by the step model. The
 * deselect command hands this instance back to the callback supplied by its creator.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Surpass.Publisher.Features.Publish;
using Surpass.Publisher.UI.Views._PublishWizardInternals;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

public class ReportingGroupModel : ObservableValidator
{
    public ReportingGroupModel(
        ReportingTagValueModel tagValue,
        IEnumerable<ReportingGroupModel> allReportingGroups,
        Action<ReportingGroupModel> onDeselect)
    {
        TagValue = tagValue;
        AllReportingGroups = allReportingGroups;
        // Ident and Title start as the tag value name cut to their maximum lengths; a 40-character
        // name gives a 36-character Ident and the full 40-character Title.
        var reportingGroupName = tagValue.ValueName;
        TargetSettings = new()
        {
            TagGroupName = tagValue.GroupName,
            TagValueName = reportingGroupName,
            Ident = reportingGroupName[..Math.Min(reportingGroupName.Length, IdentMaxLength)],
            Title = reportingGroupName[..Math.Min(reportingGroupName.Length, TitleMaxLength)]
        };
        // The command captures this instance so the owner's callback knows which group to remove.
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
            // Setters raise change notification only; no validation runs here, so errors stay as
            // last computed by Validate.
            OnPropertyChanged();
        }
    }

    public static int IdentMaxLength => 36;

    public string Title
    {
        get => TargetSettings.Title;
        set
        {
            TargetSettings.Title = value;
            OnPropertyChanged();
        }
    }

    public static int TitleMaxLength => 255;

    public ICommand DeselectCommand { get; }

    public bool IdentIsEmptyOrHasUnsupportedCharacters { get; private set; }

    public bool IdentIsNotUnique { get; private set; }

    public void Validate()
    {
        ValidateAllProperties();
        var identErrors = GetErrors(nameof(Ident)).Select(x => x.ErrorMessage).ToArray();
        // True when Ident has any of its three messages, including the uniqueness one, so a
        // duplicate also sets this flag.
        IdentIsEmptyOrHasUnsupportedCharacters = identErrors.Any(msg =>
            msg == IdentHasUnsupportedCharactersErrorMessage
            || msg == IdentIsNotUniqueErrorMessage
            || msg == IdentRequiredErrorMessage);
        IdentIsNotUnique = identErrors.Contains(IdentIsNotUniqueErrorMessage);
    }
    
    private const string IdentRequiredErrorMessage = "The Ident value required";
    private const string IdentHasUnsupportedCharactersErrorMessage = "The Ident value contains unsupported characters";
    private const string IdentIsNotUniqueErrorMessage = "The Ident value must be unique";
}
