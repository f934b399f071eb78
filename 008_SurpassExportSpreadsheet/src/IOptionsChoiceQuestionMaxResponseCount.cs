namespace Surpass.Export.Spreadsheet;

/// <summary>
/// A row with one group of columns per response, up to a count shared by the rows of its sheet.
/// </summary>
public interface IOptionsChoiceQuestionMaxResponseCount
{
    int MaxResponseCount { get; set; }
}
