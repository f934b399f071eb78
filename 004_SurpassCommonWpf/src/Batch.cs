namespace Surpass.Common.Wpf;

/// <summary>
/// One page of a paged result: the items of the page and the total count of all the pages, so a
/// lazy source knows whether more can be loaded.
/// </summary>
public record Batch<T>(IEnumerable<T> Data, int TotalCount);
