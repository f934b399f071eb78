namespace Surpass.Export.Spreadsheet;

public interface IMcqCorrectAnswerProvider
{
    string GetCorrectAnswer(IEnumerable<ItemOption> options);
}

/// <summary>
/// Gives the option rows of one sheet the same number of response columns.
/// </summary>
public interface IMaxResponsesCountProvider
{
    void Init(IEnumerable<IOptionsChoiceQuestionMaxResponseCount> rows);
}

/// <summary>
/// Gives the rows of one sheet the same tool columns.
/// </summary>
public interface IToolsTypesProvider
{
    void Init(IEnumerable<ItemRow> rows);
}
