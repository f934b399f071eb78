/*
 * Groups reporting options that are fixed after initialization: a non-scored item filter, optional
 * scaling, and the reporting groups.
 */
namespace Surpass.Export.SyreRia;

public record ReportingExportSettings {
    private readonly bool excludeNonScoredItems = false;

    /// <summary>
    /// Null means no scaling is configured.
    /// </summary>
    private readonly ReportingScalingSettings? scaling = default;

    /// <summary>
    /// Starts as an empty array, so unset Groups enumerates to nothing rather than null.
    /// </summary>
    private readonly IReadOnlyList<ReportingGroupSettings> groups = Array.Empty<ReportingGroupSettings>();

    public bool ExcludeNonScoredItems {
        get => excludeNonScoredItems;
        init => excludeNonScoredItems = value;
    }

    public ReportingScalingSettings? Scaling {
        get => scaling;
        init => scaling = value;
    }

    public IReadOnlyList<ReportingGroupSettings> Groups {
        get => groups;
        init => groups = value;
    }
}
