/*
 * Adds answer-option handling on top of the question mapper. After the base pass fills the shared
 * and question fields, a second pass over the same row builds the Options list and reads the
 * randomise and rationale flags. Options are keyed by their letter, so the content, label and
 * rationale columns for one letter all land on the same AnswerOption, which is created by
 * whichever of those columns is read first. Correct answers are marked by letter against the
 * options already in the list.
 */
using ClosedXML.Excel;

namespace Surpass.Import.Spreadsheet;

/// <summary>
/// Base class for mapping a row in a spreadsheet to a strongly typed <see cref="Item"/>, utilising some predefined column mappings
/// for cases where an exact match is made.
/// </summary>
public abstract class OptionsChoiceQuestionMapper<T> : QuestionRowMapper<T> where T : OptionsChoiceQuestion, new()
{
    public override T Map(IList<string> headers, IXLRow row)
    {
        // Everything set by QuestionRowMapper and ItemRowMapper is already on the object returned
        // here.
        var optionsChoiceQuestion = base.Map(headers, row);

        for (int i = 0; i < headers.Count; i++)
        {
            var header = headers[i];
            var cell = row.Cell(i + 1);

            if (cell.IsEmpty())
            {
                continue;
            }

            try
            {
                switch (header)
                {
                    case "Randomise Options":
                        if (cell.TryParseSemanticBoolean(out var randomise))
                            optionsChoiceQuestion.Randomise = randomise;
                        break;
                    case "Show Rationale":
                        if (cell.TryParseSemanticBoolean(out var showRationale))
                            optionsChoiceQuestion.ShowRationale = showRationale;
                        break;
                    default:
                        // Checking options-related columns
                        if (ColumnPatterns.AnswerOption().IsMatch(header))
                        {
                            AssignAnswerOptionContent(header, cell, optionsChoiceQuestion);
                        }
                        else if (ColumnPatterns.AnswerOptionLabel().IsMatch(header))
                        {
                            AssignAnswerLabel(header, cell, optionsChoiceQuestion);
                        }
                        else if (ColumnPatterns.AnswerOptionRationale().IsMatch(header))
                        {
                            AssignAnswerRationale(header, cell, optionsChoiceQuestion);
                        }
                        else switch (header)
                        {
                            case "Correct Answer Option":
                                AssignCorrectAnswerOptions(header, cell, optionsChoiceQuestion);
                                break;
                        }

                        break;
                }
            } catch(Exception e)
            {
                // Errors in this pass are wrapped the same way as in the base mappers, with the
                // header and row number.
                throw new ItemRowException(optionsChoiceQuestion.Name, header, row.RowNumber(), e.Message);
            }
        }

        return optionsChoiceQuestion;
    }

    private void AssignAnswerOptionContent(string header, IXLCell cell, OptionsChoiceQuestion item)
    {
        // For 'Answer Option B Label' the label is 'B'.
        var label = GetInnerLabel(ColumnPatterns.AnswerOption(), header);

        var matchingOption = GetOrCreateAnswerOption(item, label);

        if (cell.TryGetString(out var value))
        {
            matchingOption.Content = value;
        }
    }

    private void AssignAnswerLabel(string header, IXLCell cell, OptionsChoiceQuestion item)
    {
        var label = GetInnerLabel(ColumnPatterns.AnswerOptionLabel(), header);

        var matchingOption = GetOrCreateAnswerOption(item, label);

        if (cell.TryGetString(out var value))
        {
            matchingOption.Label = value;
        }
    }

    private void AssignAnswerRationale(string header, IXLCell cell, OptionsChoiceQuestion item)
    {
        var label = GetInnerLabel(ColumnPatterns.AnswerOptionRationale(), header);

        var matchingOption = GetOrCreateAnswerOption(item, label);

        if (cell.TryGetString(out var value))
        {
            matchingOption.RationaleText = value;
        }
    }

    private void AssignCorrectAnswerOptions(string header, IXLCell cell, OptionsChoiceQuestion item)
    {
        // An empty cell never reaches here, because Map skips empty cells before dispatching.
        cell.TryGetString(out var value);

        // Flattening to avoid multi-dimensional arrays
        var assignedCorrectAnswers = ((string)value!)
            .Split('|', StringSplitOptions.None)
            .SelectMany(part => part)
            .ToArray();

        // Any character that is not a letter, such as the space in 'A, C', rejects the whole cell.
        if (assignedCorrectAnswers.Any(x => !char.IsLetter(x)))
            throw new FormatException($"Invalid format of 'Correct Answer Option' value: : '{cell.GetString()}'");

        foreach (var label in assignedCorrectAnswers)
        {
            // The comparison is case-sensitive, and letters without a matching option are ignored,
            // so 'a' does not mark option 'A'.
            var matchingOption = item.Options.FirstOrDefault(x => x.DefaultLabel == label);

            if (matchingOption != null)
            {
                matchingOption.IsCorrect = true;
            }
        }
    }

    private AnswerOption GetOrCreateAnswerOption(OptionsChoiceQuestion item, char label)
    {
        // Options are appended in the order their letters are first met across the headers.
        var matchingAnswerOption = item.Options.FirstOrDefault(x => x.DefaultLabel == label);

        if (matchingAnswerOption == null)
        {
            matchingAnswerOption = new AnswerOption()
            {
                DefaultLabel = label,
            };
            item.Options.Add(matchingAnswerOption);
        }

        return matchingAnswerOption;
    }

    private char GetInnerLabel(System.Text.RegularExpressions.Regex pattern, string header)
    {
        var match = pattern.Match(header);

        // char.TryParse accepts only a one-character string, which the single-character capture
        // group supplies.
        if (match is { Success: true, Groups.Count: >=2 }
            && char.TryParse(match.Groups[1].Value, out char innerLabel)
            && char.IsLetter(innerLabel))
        {
            return innerLabel;
        }
        throw new FormatException($"Invalid answer option header format: '{header}'");
    }
}
