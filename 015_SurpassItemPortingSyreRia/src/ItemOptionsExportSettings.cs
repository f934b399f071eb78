namespace Surpass.Export.SyreRia;

/// <summary>
/// Record that represents the selected export item options settings (i.e. Randomise and Adding Labels)
/// </summary>
public record ItemOptionsExportSettings
{
    /// <summary>
    /// Gets a value indicating whether the labels should be added.
    /// </summary>
    public bool AddLabels { get; init; }

    /// <summary>
    /// Gets a value indicating whether the items should be randomised.
    /// </summary>
    public bool Randomise { get; init; }

    /// <summary>
    /// Gets a value indicating whether the is multiple option selection enabled.
    /// </summary>
    public bool IsMultipleCardinality { get; init; }

    /// <summary>
    /// Gets a value indicating whether the exclusive option should be enabled
    /// </summary>
    public bool ExclusiveOptionEnabled { get; init; }

    /// <summary>
    /// Gets a value indicating the maximum number of options that can be selected by the examinee
    /// </summary>
    public int MaxSelections { get; init; }
}
