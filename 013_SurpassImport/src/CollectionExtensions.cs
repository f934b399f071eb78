/*
 * Appends each item of a sequence to any ICollection by calling Add once per element.
 */
using System.Collections.Generic;

namespace Surpass.Import
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            foreach (var item in items)
            {
                collection.Add(item);
            }
        }
    }
}
