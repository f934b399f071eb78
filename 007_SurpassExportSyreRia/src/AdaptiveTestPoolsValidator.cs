namespace Surpass.Export.SyreRia;

/// <summary>
/// Checks the item lists of an adaptive test against each other.
/// </summary>
internal static class AdaptiveTestPoolsValidator
{
    /// <summary>
    /// An item in both the experimental list and the adaptive pool is reported as a warning: the
    /// export keeps it in the experimental set only.
    /// </summary>
    public static IEnumerable<ItemExportReport> Validate(AdaptiveTest test)
    {
        var adaptiveIds = test.Items.Select(x => x.PublishId).ToHashSet();

        return test.ExperimentalItems
            .Where(item => adaptiveIds.Contains(item.PublishId))
            .DistinctBy(item => item.PublishId)
            .Select(item => new ItemExportReport(item.PublishId,
                [new ErrorMessage(ErrorLevel.Warning, "Item is in both the experimental and the adaptive content lists; it is exported as experimental only")]))
            .ToArray();
    }
}
