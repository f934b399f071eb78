/*
 * Builds the fixed closing "Outro" section of a SyreRia test, with one item reference per given
 * item in input order. Compared with the intro section, it also sets sequential item ordering. Its
 * section control requires a response, asks for confirmation on exit and enables default hotkeys,
 * while still blocking backward navigation within and between sections.
 */
using Surpass.Export.SyreRia.Serialization;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.SyreRia.SectionExport
{
    internal class OutroSectionExporter
    {
        public SectionType Export(IEnumerable<ItemType> items) =>
            new()
            {
                Ident = "Outro",
                Title = "Outro",
                Selection_Ordering = new Selection_OrderingType
                {
                    Order = new OrderType
                    {
                        Order_Type = "Sequential"
                    }
                },
                Sectionproc_Extension = new Sectionproc_ExtensionType
                {
                    Sectioncontrol = new SyreriaSectioncontrolType
                    {
                        PreviousNavigationAvailable = false,
                        PreviousSectionNavigationAvailable = false,
                        ResponseRequired = true,
                        ExitConfirmation = true,
                        DefaultHotkeysEnabled = true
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
