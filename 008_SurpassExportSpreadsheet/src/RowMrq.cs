/*
 * A multiple-answer row: Correct Answer lists every correct response, and two score-setting
 * columns are added.
 */
namespace Surpass.Export.Spreadsheet;

public record RowMrq : RowOptionsChoiceQuestion<ResponseDataMrq>
{
    public override string PageName => "MRQ";

    public bool PartialScore { get; init; }

    public string? MaxSelections { get; init; }

    /// <summary>
    /// The letters of every correct response, joined with "|", for example "A|C".
    /// </summary>
    protected override string CorrectAnswer => StringCreator.CreateArrayWithSeparator(
        Responses.Select((response, index) => (response, index))
            .Where(x => x.response.Correct)
            .Select(x => ResponseHelper.GetHeaderName(x.index + 1)));

    /// <summary>
    /// Pairs by position with GetScoreSettingsColumns: PartialScore is written as True or False,
    /// and a null MaxSelections gives an empty cell.
    /// </summary>
    protected override IEnumerable<string> GetScoreSettingsHeaders() => ["Partial Score", "Max Selections"];

    protected override IEnumerable<string> GetScoreSettingsColumns() => [PartialScore.ToString(), MaxSelections ?? string.Empty];
}
