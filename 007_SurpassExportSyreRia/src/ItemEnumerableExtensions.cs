
namespace Surpass.Export.SyreRia;

/// <summary>
/// Provides extension methods for <see cref="IEnumerable{Item}"/>.
/// </summary>
public static class ItemEnumerableExtensions
{
        /// <summary>
        /// Projects a sequence of <see cref="Item"/> to its children
        /// </summary>
        public static IEnumerable<Item> FlatItemSets(this IEnumerable<Item> items)
        {
            // Only one level is flattened: children of a set are yielded in its place, and the set
            // itself is never yielded. A set nested inside a set would come out unexpanded.
            foreach (var item in items)
            {
                if (item is ItemSet itemSet)
                {
                    foreach (var child in itemSet.Items)
                    {
                        yield return child;
                    }
                }
                else
                {
                    yield return item;
                }
            }
        }
}
