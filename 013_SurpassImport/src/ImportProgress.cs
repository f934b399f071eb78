/*
 * Immutable progress snapshot for an import: a status for each of four stages, percentages for
 * media and items, and a failure flag.
 */
namespace Surpass.Import;

public record ImportProgress
{
    public ProcessStatus CreatingFolders { get; init; }

    public ProcessStatus ImportingMedia { get; init; }

    public int ImportingMediaPercent { get; init; }

    public ProcessStatus ImportingItems { get; init; }

    public int ImportingItemsPercent { get; init; }

    public ProcessStatus CreatingItemList { get; init; }

    public bool ImportFailed { get; init; }
}
