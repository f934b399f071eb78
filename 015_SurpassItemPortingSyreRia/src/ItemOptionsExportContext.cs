/*
 * Bundles one item's export inputs and builds a context for each answer, paired with its
 * zero-based position, so later steps share the settings and one asset list.
 */
using Surpass.Export.Packaging;

namespace Surpass.Export.SyreRia;

internal record ItemOptionsExportContext
{
    public ItemOptionsExportContext(
        long itemId,
        string responseId,
        IEnumerable<ItemOption> answers,
        ItemOptionsExportSettings settings,
        ExportSettings exportSettings,
        bool keepTextStyles)
    {
        ItemId = itemId;
        ResponseId = responseId;
        Settings = settings;
        // ToArray keeps these per-option contexts alive, so targets and assets filled in the
        // export pass are still there in the build pass and are not re-created by enumerating
        // again.
        ItemOptions = answers.Select((answ, answIndex) => new ItemOptionExportContext(itemId, answ, answIndex, settings,
            exportSettings, keepTextStyles)).ToArray();
    }

    public long ItemId { get; }

    public string ResponseId { get; }

    public ItemOptionsExportSettings Settings { get; }

    public IEnumerable<ItemOptionExportContext> ItemOptions { get; }

    public List<FileEntry> Assets { get; set; } = new();
}
