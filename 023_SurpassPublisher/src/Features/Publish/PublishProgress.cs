/*
 * Immutable snapshot of a publish run. It has flags for the fetching, exporting and packaging
 * phases, a fetched-item counter and a packaging percentage, plus overall publishing, completed,
 * stopped and failed flags. Init-only setters mean a new state comes from a new instance, for
 * example through a with expression.
 */
namespace Surpass.Publisher.Features.Publish;

public record PublishProgress
{
    public bool IsPublishing { get; init; }

    public bool IsPublishingCompleted { get; init; }

    public bool IsStopped { get; init; }

    public bool IsFetching { get; init; }

    public int FetchingItemNumber { get; init; }

    public bool IsFetchingCompleted { get; init; }

    public bool IsExporting { get; init; }

    public bool IsExportingCompleted { get; init; }

    public bool IsPackaging { get; init; }

    public int PackagingPercent { get; init; }

    public bool IsPackagingCompleted { get; init; }

    public bool IsFailed { get; init; }
}
