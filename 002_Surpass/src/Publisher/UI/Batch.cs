namespace Surpass.Publisher.UI;

/// <summary>
/// One page of a paged search: the values of the page and the count of all the matches.
/// </summary>
public record Batch<T>(IEnumerable<T> Values, int TotalCount);
