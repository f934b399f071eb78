/*
 * Collects the flow parts built for one exported option: optional assistive media, optional label,
 * and answer column flows.
 */
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

internal record ItemOptionExportStructure
{
    public string Ident { get; set; } = string.Empty;
    public Flow_MatType? AssistiveMedia { get; set; }
    public Flow_MatType? Label { get; set; }
    public List<Flow_MatType?> Columns { get; set; } = new();
}
