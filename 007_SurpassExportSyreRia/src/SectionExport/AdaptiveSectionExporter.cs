using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia.SectionExport;

/// <summary>
/// The adaptive section of an adaptive test: it refers to the pool items, and the experimental
/// items go into its experimental content.
/// </summary>
internal class AdaptiveSectionExporter
{
    private readonly IUniqueIdGenerator _uniqueIdGenerator;

    public AdaptiveSectionExporter(IUniqueIdGenerator uniqueIdGenerator)
    {
        _uniqueIdGenerator = uniqueIdGenerator;
    }

    public SectionType Export(IEnumerable<ItemType> experimentalItems, IEnumerable<ItemType> adaptiveItems)
    {
        var section = new SectionType
        {
            Ident = _uniqueIdGenerator.Generate(),
            Itemref = ToItemrefs(adaptiveItems)
        };

        // Experimental content is left out when there are no experimental items.
        if (experimentalItems.Any())
        {
            section.SyreRiaExperimentalContent = new SyreRiaExperimentalContentType
            {
                Section = new SectionType
                {
                    Ident = _uniqueIdGenerator.Generate(),
                    Itemref = ToItemrefs(experimentalItems)
                }
            };
        }

        return section;
    }

    private static List<ItemrefType> ToItemrefs(IEnumerable<ItemType> items) =>
        items.Select(item => new ItemrefType { Linkrefid = item.Ident }).ToList();
}
