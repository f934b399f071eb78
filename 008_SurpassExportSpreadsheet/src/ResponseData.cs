namespace Surpass.Export.Spreadsheet;

/// <summary>
/// One answer option as written to the sheet.
/// </summary>
public record ResponseData
{
    public string Label { get; init; } = string.Empty;

    public string Content { get; init; } = string.Empty;
}

public record ResponseDataMrq : ResponseData
{
    public bool Correct { get; init; }
}
