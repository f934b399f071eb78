namespace Surpass.Import;

public class OptionsChoiceQuestionValidator<T> : ItemValidator<T>
    where T : OptionsChoiceQuestion
{
    public override ItemValidationResult Validate(T item)
    {
        ItemValidationResult result = base.Validate(item);

        // Any failing rule yields the same single minimum-content error rather than one message
        // per rule.
        var validateOptionsMissing = FallsBelowMinimumOptionCount(item.Options)
                                     || ExceedsMaximumOptionCount(item.Options)
                                     || ExcpectedOptionLabelIsMissing(item.Options)
                                     || OptionContentIsMissing(item.Options)
                                     || OptionsHaveGap(item.Options);

        if (!validateOptionsMissing)
        {
            return result;
        }

        // check if error message already exists
        bool errorExists = result.ValidationErrorMessages.Any(x => x.Message == MinimumContentMissingErrorMessage);

        if (!errorExists)
        {
            var errorMessage = new ErrorMessage(ErrorLevel.Error, MinimumContentMissingErrorMessage);
            result.ValidationErrorMessages.Add(errorMessage);
        }

        return result;
    }

    /// <summary>
    /// Valid option counts are 3 to 30 inclusive, matching the 30 labels A-Z plus a-d.
    /// </summary>
    private static bool FallsBelowMinimumOptionCount(IEnumerable<AnswerOption> options)
        => options.Count() < 3;

    private static bool ExceedsMaximumOptionCount(IEnumerable<AnswerOption> options)
        => options.Count() > 30;

    // Labels should be letters A-Z then a-d
    private static bool ExcpectedOptionLabelIsMissing(IEnumerable<AnswerOption> options)
    {
        // Labelling is all or nothing: either every label is blank or every label is non-null.
        if (options.All(x => string.IsNullOrWhiteSpace(x.Label)))
        {
            // all labels are currently blank, no expected option labels
            return false;
        }

        // Not all options have a label entry, the expected labels are missing
        return options.Select(option => option.Label).Where(label => label is not null).Count() != options.Count();
    }

    private static bool OptionContentIsMissing(IEnumerable<AnswerOption> options)
        => options.Any(x => x.Content == null);

    // Use the DefaultLabel and rather than check field ordinal position, check for a (upper/lower) character indexed option that is not filled

    private static bool OptionsHaveGap(IEnumerable<AnswerOption> options)
    {
        // An ordered list of acceptable labels
        var expectedLabels = Enumerable.Range(65, 26)
            .Concat(Enumerable.Range(97, 4))
            .Select(i => (char)i)
            .ToList();

        // Gaps are judged by DefaultLabel, not by position in the list, so option order does not
        // matter.
        var filledLabels = options.Where(o => o.Content is not null).Select(o => o.DefaultLabel).ToHashSet();

        if (filledLabels.Count == 0)
        {
            // All options text fields are blank so skip
            return false;
        }

        // Find the last expected label that's filled
        int lastFilledIndex = expectedLabels.FindLastIndex(c => filledLabels.Contains(c));

        // Check if any previous one is missing
        for (int i = 0; i <= lastFilledIndex; i++)
        {
            // For example filled A, B, D gives last index 3, and C missing returns true.
            if (!filledLabels.Contains(expectedLabels[i]))
            {
                return true;
            }
        }

        return false;
    }
}
