using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia.SectionExport;

/// <summary>
/// The one section of a basic test: it refers to every exported item in order.
/// </summary>
internal class DefaultSectionExporter
{
    private readonly IUniqueIdGenerator _uniqueIdGenerator;

    public DefaultSectionExporter(IUniqueIdGenerator uniqueIdGenerator)
    {
        _uniqueIdGenerator = uniqueIdGenerator;
    }

    public SectionType Export(IEnumerable<ItemType> items) =>
        new()
        {
            Ident = _uniqueIdGenerator.Generate(),
            Itemref = items.Select(item => new ItemrefType { Linkrefid = item.Ident }).ToList()
        };
}
