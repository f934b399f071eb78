namespace System.Linq;

/// <summary>
///     Contains extension methods for IEnumerable.
/// </summary>
public static class EnumerableExtensions
{
    /// <summary>
    ///     Concats an IEnumerable of Enumerables to another IEnumerable
    /// </summary>
    public static IEnumerable<T> Concat<T>(this IEnumerable<T> source, params IEnumerable<T>[] lists) =>
        source.Concat(lists.SelectMany(x => x));

    /// <summary>
    ///     Creates an IEnumerable of IEnumerables, grouped by an adjacent condition.
    /// </summary>
    /// <param name="source">The IEnumerable source to group.</param>
    /// <param name="condition">
    ///     The condition uses the left side and right side to determine if they should be grouped
    ///     together.
    /// </param>
    /// <typeparam name="T">The item type that should be grouped.</typeparam>
    /// <returns>An IEnumerable over IEnumerables</returns>
    public static IEnumerable<IEnumerable<T>> GroupAdjacent<T>(this IEnumerable<T> source, Func<T, T, bool> condition)
    {
        // The condition compares the last item of the current group with the next item. Example:
        // [1,2,4,5,7] with (a, b) => b == a + 1 gives [1,2], [4,5], [7]. An empty source yields no
        // groups.
        var list = new List<T>();
        foreach (var item in source)
        {
            // The first item always starts a group without calling the condition.
            if (!list.Any() || condition(list.Last(), item))
            {
                list.Add(item);
                continue;
            }

            yield return list;
            // A fresh list per group, so groups already yielded are never changed later.
            list = new List<T>
            {
                item
            };
        }

        if (list.Any())
        {
            yield return list;
        }
    }

    /// <summary>
    ///     Creates an IEnumerable of IEnumerables, grouped by an adjacent condition.
    /// </summary>
    /// <param name="source">The IEnumerable source to group.</param>
    /// <param name="condition">
    ///     The condition uses the left side and right side to determine if they should be grouped
    ///     together.
    /// </param>
    /// <typeparam name="T">The item type that should be grouped.</typeparam>
    /// <returns>An IEnumerable over IEnumerables</returns>
    public static IEnumerable<IEnumerable<T>> GroupAdjacent<T>(this IEnumerable<T> source, Func<T, bool> condition) =>
        source.GroupAdjacent((x, y) => condition(x) && condition(y));

    /// <summary>
    ///     Projects each element and puts the results into an array.
    /// </summary>
    public static TResult[] ToArray<T, TResult>(this IEnumerable<T> source, Func<T, TResult> selector) =>
        source.Select(selector).ToArray();

    /// <summary>
    ///     Tells whether any two strings of the source are equal under the given comparison.
    /// </summary>
    public static bool ContainsDuplicates(this IEnumerable<string> source, StringComparison comparison)
    {
        var seen = new HashSet<string>(StringComparer.FromComparison(comparison));
        return source.Any(x => !seen.Add(x));
    }
}
