/*
 * Contract for exporting the scoring of a response's options in two modes, all-correct or partial,
 * each taking the options and a mark.
 */
using System.Collections.Generic;

namespace Surpass.Export.SyreRia
{
    public interface IItemOptionsScoringExporter
    {
        ItemOptionsScoringExportResult ExportAllCorrectScoring(IEnumerable<ItemOption> options, int mark, string responseId);
        ItemOptionsScoringExportResult ExportPartialScoring(IEnumerable<ItemOption> options, int mark, string responseId);
    }
}
