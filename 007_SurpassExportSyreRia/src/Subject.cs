/*
 * Subject record whose Name and Reference default to empty strings, not null.
 */
namespace Surpass.Export.SyreRia;

public record class Subject
{
    public long Id { get; init; }
    public string Name { get; init; } = string.Empty;
    public string Reference { get; init; } = string.Empty;
}
