namespace Surpass.Export.SyreRia;

/// <summary>
/// Refers to a resource of the server by its id and reference.
/// </summary>
public record IdReference
{
    public long Id { get; init; }

    public string Reference { get; init; } = string.Empty;
}
