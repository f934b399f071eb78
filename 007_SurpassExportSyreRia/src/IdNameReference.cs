/*
 * A server reference by id and reference that also carries a name.
 */
namespace Surpass.Export.SyreRia;

public record IdNameReference : IdReference
{
    public string Name { get; init; } = string.Empty;
}
