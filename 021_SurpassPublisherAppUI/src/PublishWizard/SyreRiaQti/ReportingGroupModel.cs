/*
 * Edits one reporting group built from a chosen tag value and checks its Ident with
 * data-annotation rules. The constructor seeds the group settings from the tag value name, and
 * Ident and Title write straight through to those settings. Validate turns the Ident errors into
 * two flags. The two attributes below read the model from the validation context, one to check the
 * Ident's characters and one to check its uniqueness across the shared list.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public partial class ReportingGroupModel : ObservableValidator
{
    public static int IdentMaxLength => 36;
    public static int TitleMaxLength => 255;

    public ReportingGroupModel(
        ReportingTagValueModel tagValue,
        IEnumerable<ReportingGroupModel> allReportingGroups,
        Action<ReportingGroupModel> onDeselect)
    {
        TagValue = tagValue;
        AllReportingGroups = allReportingGroups;

        string valueName = tagValue.ValueName;
        TargetSettings = new ReportingGroup
        {
            TagGroupName = tagValue.GroupName,
            TagValueName = valueName,
            Ident = valueName
                    .Substring(0, Math.Min(valueName.Length, IdentMaxLength)),
            Title = valueName
                    .Substring(0, Math.Min(valueName.Length, TitleMaxLength))
        };
        DeselectCommand = new RelayCommand(() => onDeselect(this));
    }

    public IEnumerable<ReportingGroupModel> AllReportingGroups { get; }
    public ReportingTagValueModel TagValue { get; }
    public ReportingGroup TargetSettings { get; }

    private const string IdentRequiredErrorMessage =
        "The Ident value required";

    private const string IdentHasUnsupportedCharactersErrorMessage =
        "The Ident value contains unsupported characters";

    private const string IdentIsNotUniqueErrorMessage =
        "The Ident value must be unique";

    [Required(ErrorMessage = IdentRequiredErrorMessage)]
    [ReportingGroupIdentSupportedCharactersOnly(
        ErrorMessage = IdentHasUnsupportedCharactersErrorMessage)]
    [ReportingGroupIdentUnique(ErrorMessage = IdentIsNotUniqueErrorMessage)]
    public string? Ident
    {
        get => TargetSettings.Ident;
        set
        {
            TargetSettings.Ident = value;
            OnPropertyChanged(nameof(Ident));
        }
    }

    public string? Title
    {
        get => TargetSettings.Title;
        set
        {
            TargetSettings.Title = value;
            OnPropertyChanged(nameof(Title));
        }
    }

    public ICommand DeselectCommand { get; }
    public bool IdentIsEmptyOrHasUnsupportedCharacters { get; private set; }
    public bool IdentIsNotUnique { get; private set; }

    /// <summary>
    /// Call again after any group's Ident changes, since uniqueness depends on the whole list and
    /// the two flags change only here.
    /// </summary>
    public void Validate()
    {
        ValidateAllProperties();
        string[] identErrors = GetErrors(nameof(Ident))
            .Select(x => x.ErrorMessage!)
            .ToArray();
        // Set for any of the three Ident errors, a duplicate included, while IdentIsNotUnique
        // singles out the duplicate case.
        IdentIsEmptyOrHasUnsupportedCharacters = identErrors.Any(
            msg => msg == IdentHasUnsupportedCharactersErrorMessage ||
                   msg == IdentIsNotUniqueErrorMessage ||
                   msg == IdentRequiredErrorMessage);
        IdentIsNotUnique = identErrors.Contains(IdentIsNotUniqueErrorMessage);
    }
}

public sealed partial class ReportingGroupIdentSupportedCharactersOnlyAttribute : ValidationAttribute
{
    /// <summary>
    /// Allows letters A–Z and a–z, digits, hyphen, dot, colon and underscore; the star lets an
    /// empty string match, leaving emptiness to Required.
    /// </summary>
    [GeneratedRegex(@"^[-.:A-Z_a-z\d]*$")]
    private static partial Regex SupportedCharactersOnly();

    protected override ValidationResult? IsValid(
        object? value,
        ValidationContext context)
    {
        string str = value as string ?? "";
        // For example, "Group_1" passes while "Group 1" fails on the space.
        if (!SupportedCharactersOnly().IsMatch(str))
        {
            return new ValidationResult(ErrorMessage);
        }
        return ValidationResult.Success;
    }
}

public class ReportingGroupIdentUniqueAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(
        object? value,
        ValidationContext context)
    {
        string ident = value as string ?? "";
        // The validated object is cast to ReportingGroupModel, so this attribute works only on
        // that model's properties.
        var model = (ReportingGroupModel)context.ObjectInstance;
        int identFrequency = model.AllReportingGroups
            .Select(x => x.Ident)
            .ToArray()
            .Count(x => x == ident);

        // One match is allowed so that a group's own Ident, when the group is in the list, doesn't
        // count against it; two groups both using "G1" give a frequency of 2, and each one fails.
        return identFrequency <= 1
            ? ValidationResult.Success
            : new ValidationResult(ErrorMessage);
    }
}
