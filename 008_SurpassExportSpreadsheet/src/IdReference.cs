namespace Surpass.Export.Spreadsheet;

/// <summary>Represents a reference to an item.</summary>
public record IdReference
{
    /// <summary>Gets the Id of the item being referenced.</summary>
    public long Id { get; init; }

    /// <summary>Gets the path to the item.</summary>
    public string Reference { get; init; } = string.Empty;
}
