/*
 * Builds the fixed opening "Intro" section of a SyreRia test, whose section control turns off
 * navigation back to earlier items and to earlier sections.
 */
using Surpass.Export.SyreRia.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.SyreRia.SectionExport
{
    internal class IntroSectionExporter
    {
        public SectionType Export(IEnumerable<ItemType> items) =>
            new()
            {
                Ident = "Intro",
                Title = "Intro",
                Sectionproc_Extension = new Sectionproc_ExtensionType
                {
                    Sectioncontrol = new SyreriaSectioncontrolType
                    {
                        PreviousNavigationAvailable = false,
                        PreviousSectionNavigationAvailable = false
                    }
                },
                Itemref = items.Select(item =>
                    new ItemrefType
                    {
                        Linkrefid = item.Ident
                    }).ToList()
            };
    }
}
