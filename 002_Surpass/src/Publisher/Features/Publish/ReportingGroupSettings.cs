/*
 * Groups the reporting options. Validate checks score scaling only when it is set, then each group
 * in list order, and stops at the first failure.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.Features.Publish;

public record ReportingGroupSettings
{
    public bool ExcludeNonScoredItems { get; set; }

    public ScoreScalingSettings? ScoreScaling { get; set; }

    public List<ReportingGroup> Groups { get; set; }

    public void Validate()
    {
        ScoreScaling?.Validate();
        foreach (ReportingGroup group in Groups)
        {
            group.Validate();
        }
    }

    public ReportingGroupSettings()
    {
        // By default, non-scored items are excluded and the group list starts empty.
        ExcludeNonScoredItems = true;
        Groups = [];
    }
}
