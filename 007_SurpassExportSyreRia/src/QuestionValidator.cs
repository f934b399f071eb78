
/*
 * Adds question-level checks to the item checks: unsupported settings, feedback and tools are
 * reported, and for adaptive tests the required content-area and IRT tag groups are checked.
 * Messages from all checks are merged and deduplicated into one array.
 */
namespace Surpass.Export.SyreRia;

/// <summary>
/// Represents a validator for the <see cref="Question"/>.
/// </summary>
public class QuestionValidator<T> : ItemValidator<T> where T : Question
{
    /// <summary>
    /// Tag group names an adaptive-test item must have. They are matched case-insensitively by
    /// uppercasing the item's group names.
    /// </summary>
    private static readonly string[] _adaptiveTestRequiredIRTTagGroups = ["IRT_A", "IRT_B", "IRT_C"];
    private static readonly string _adaptiveTestRequiredContentAreaTagGroup = "content_area";

    /// <summary>
    /// Initializes a new instance of the <see cref="QuestionValidator{T}"/> class.
    /// </summary>
    public QuestionValidator(IHtmlValidator htmlValidator)
        :base(htmlValidator)
    { 
    }
    
    /// <inheritdoc/>
    public override IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
    {
        var baseValidations = base.Validate(item, settings)
            .Concat(ValidateItemSettings(item))
            .Concat(ValidateFeedbacks(item))
            .Concat(ValidateTools(item));

        // Adaptive tag checks run only when the export settings mark the test as adaptive.
        if (settings.IsAdaptiveTest)
        {
            baseValidations = baseValidations.Concat(ValidateAdaptiveTestTags(item));
        }

        // Distinct runs again because the added checks may repeat messages already in the base
        // result. ToArray evaluates the deferred sequences once.
        return baseValidations.Distinct().ToArray();
    }

    private static IEnumerable<ErrorMessage> ValidateItemSettings(T item)
    {
        IEnumerable<ErrorMessage> validations = [];

        var context = "Item settings";

        if (item.ItemPurpose != ItemPurpose.Unspecified)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Warning, $"{context}: item purpose has not been exported"));
        }

        if (item.MarkingSchemeFileId is not null)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Warning, $"{context}: marking scheme has not been exported"));
        }

        // Any marking type other than Computer is an Error, while the other setting notes here are
        // Warnings. A Mark of -1 gives the negative-marks Warning.
        if (item.MarkingType != MarkingType.Computer)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Error, $"Human marking has not been exported"));
        }

        if (item.Mark < 0)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Warning, $"Marks cannot be negative"));
        }

        return validations;
    }

    private static IEnumerable<ErrorMessage> ValidateFeedbacks(T item)
    {
        IEnumerable<ErrorMessage> validations = [];

        // Each non-null feedback gives its own Warning, so an item with all three gets three
        // messages.
        if (item.GeneralFeedback is not null)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Warning, "General feedback: feedback export is not supported"));
        }

        if (item.CorrectFeedback is not null)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Warning, "Correct feedback: feedback export is not supported"));
        }

        if (item.IncorrectFeedback is not null)
        {
            validations = validations.Append(new ErrorMessage(ErrorLevel.Warning, "Incorrect feedback: feedback export is not supported"));
        }

        return validations;
    }

    private static IEnumerable<ErrorMessage> ValidateTools(T item)
    {
        if (item.Tools.Any())
        {
            yield return new ErrorMessage(ErrorLevel.Warning, "Tools have not been exported");
        }
    }

    private static IEnumerable<ErrorMessage> ValidateAdaptiveTestTags(T item)
    {
        var itemTagGroups = item.TagGroups.Select(x => x.Name);

        // Unlike the IRT groups, 'content_area' must match exactly, including case.
        if (!itemTagGroups.Contains(_adaptiveTestRequiredContentAreaTagGroup))
        {
            yield return new ErrorMessage(ErrorLevel.Warning, $"Content area: 'content_area' is missing tag value");
        }

        // Example: groups 'content_area', 'irt_a' and 'IRT_B' leave only IRT_C missing, giving one
        // Warning.
        var missingIRTTagGroups = _adaptiveTestRequiredIRTTagGroups.Except(itemTagGroups.Select(x => x.ToUpperInvariant()));

        foreach (var group in missingIRTTagGroups)
        {
            yield return new ErrorMessage(ErrorLevel.Warning, $"IRT tags: '{group}' is missing tag value");
        }
    }
}
