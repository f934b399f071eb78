/*
 * Contract for turning one response's answer options into an export result, with a flag for
 * keeping text styles.
 */
using System.Collections.Generic;

namespace Surpass.Export.SyreRia
{
    public interface IItemOptionsExporter
    {
        ItemOptionsExportResult Export(long itemId, string responseId, IEnumerable<ItemOption> answers, ItemOptionsExportSettings settings, ExportSettings exportSettings, bool keepTextStyles);
    }
}
