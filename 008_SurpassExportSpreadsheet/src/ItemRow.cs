namespace Surpass.Export.Spreadsheet;

/// <summary>
/// The columns that every item sheet shares, already formatted as cell text. Which of them are
/// written is decided by <see cref="ExportSettings"/>.
/// </summary>
public abstract record ItemRow : Row
{
    public ExportSettings ExportSettings { get; init; } = new();

    public string PublishId { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string SubjectReference { get; init; } = string.Empty;

    public string StemComponents { get; init; } = string.Empty;

    public string Citations { get; init; } = string.Empty;

    public string Version { get; init; } = string.Empty;

    public string EnemyItems { get; init; } = string.Empty;

    public string SectionEnemyItems { get; init; } = string.Empty;

    /// <summary>
    /// The set the item belongs to, or null for an item outside a set.
    /// </summary>
    public ItemSetData? ItemSet { get; init; }

    public bool IsSourceMaterialsSupported { get; init; }

    public string SourceMaterials { get; init; } = string.Empty;

    public bool IsMediaItemsSupported { get; init; }

    public string MediaItems { get; init; } = string.Empty;

    public bool IsToolsSupported { get; init; }

    public IEnumerable<ToolData> Tools { get; init; } = Array.Empty<ToolData>();

    /// <summary>
    /// The tool columns of the sheet, shared by every row of the same type once all rows exist.
    /// </summary>
    public string[] AllToolsTypes { get; set; } = [];

    /// <summary>
    /// One cell per tool column: the label of the item's tool of that type, or empty.
    /// </summary>
    protected IEnumerable<string> GetToolsColumns() =>
        AllToolsTypes.Select(type => IsToolsSupported
            ? Tools.FirstOrDefault(x => x.Type == type)?.Label ?? string.Empty
            : "not supported");
}
