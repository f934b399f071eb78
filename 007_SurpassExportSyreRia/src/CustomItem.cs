namespace Surpass.Export.SyreRia;

/// <summary>
/// An item of a custom type; no exporter takes it, so it is reported as not supported.
/// </summary>
public record CustomItem : Question
{
}
