using System.Collections.Generic;
using System.Linq;

namespace System.Linq;

internal static class DictionaryExtensions
{
    /// <summary>
    /// Merges multiple dictionaries, prioritizing <b>the first values they encounter</b> for keys that repeat across dictionaries.
    /// Null dictionaries are skipped.
    /// </summary>
    /// <typeparam name="TKey">A <c>Dictionary</c> Key Type.</typeparam>
    /// <typeparam name="TValue">A <c>Dictionary</c> Value Type.</typeparam>
    /// <param name="dictionaries">A list of <c>Dictionaries</c>.</param>
    /// <returns>A single dictionary with the merged entries of its arguments.</returns>
    public static IReadOnlyDictionary<TKey, TValue> Merge<TKey, TValue>(this IDictionary<TKey, TValue>[] dictionaries)
    {
        // The lookup keeps values in source order, so First is the value from the earliest
        // dictionary: {a:1} and {a:2, b:3} give {a:1, b:3}. No dictionaries at all gives an empty
        // result.
        return dictionaries
            .Where(dict => dict != null)
            .SelectMany(dict => dict)
            .ToLookup(pair => pair.Key, pair => pair.Value)
            .ToDictionary(g => g.Key, g => g.First());
    }
}
