// Stand-in for the remote Surpass server: the version 2 API's query options as its clients send
// them: $filter (clauses joined by "and": "path eq|ne|gt|ge|lt|le value" and
// "contains(path,'text')"), $orderby ("path [desc]", comma separated), $skip and $top. The count
// is taken after the filter and before the paging.
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace SurpassServer;

public static partial class Query
{
    public static (int Count, JsonObject[] Page) Apply(IEnumerable<JsonObject> source, IQueryCollection query)
    {
        var filtered = source.Where(x => Matches(x, query["$filter"].ToString())).ToList();
        IEnumerable<JsonObject> result = filtered;
        var orderBy = query["$orderby"].ToString();
        if (orderBy.Length > 0)
        {
            IOrderedEnumerable<JsonObject>? ordered = null;
            foreach (var term in orderBy.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = term.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                var descending = parts.Length > 1 && parts[1].Equals("desc", StringComparison.OrdinalIgnoreCase);
                Func<JsonObject, string> key = x => SortKey(Value(x, parts[0]));
                ordered = ordered is null
                    ? descending ? result.OrderByDescending(key, StringComparer.OrdinalIgnoreCase) : result.OrderBy(key, StringComparer.OrdinalIgnoreCase)
                    : descending ? ordered.ThenByDescending(key, StringComparer.OrdinalIgnoreCase) : ordered.ThenBy(key, StringComparer.OrdinalIgnoreCase);
            }

            result = ordered!;
        }

        if (int.TryParse(query["$skip"], out var skip))
        {
            result = result.Skip(skip);
        }

        if (int.TryParse(query["$top"], out var top))
        {
            result = result.Take(top);
        }

        return (filtered.Count, result.ToArray());
    }

    private static bool Matches(JsonObject entry, string filter)
    {
        if (string.IsNullOrWhiteSpace(filter))
        {
            return true;
        }

        foreach (var clause in AndRegex().Split(filter.Trim()))
        {
            var contains = ContainsRegex().Match(clause);
            if (contains.Success)
            {
                var text = contains.Groups[2].Value.Replace("''", "'");
                if (!(Value(entry, contains.Groups[1].Value)?.ToString() ?? string.Empty).Contains(text, StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }

                continue;
            }

            var comparison = ComparisonRegex().Match(clause);
            if (!comparison.Success)
            {
                throw new BadHttpRequestException($"Unsupported $filter clause: {clause}");
            }

            var order = Compare(Value(entry, comparison.Groups[1].Value), comparison.Groups[3].Value.Trim('\''));
            var matches = comparison.Groups[2].Value switch
            {
                "eq" => order == 0,
                "ne" => order != 0,
                "gt" => order > 0,
                "ge" => order >= 0,
                "lt" => order < 0,
                _ => order <= 0,
            };
            if (!matches)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Compares numbers as numbers and dates as days (a date-only literal covers its whole day);
    /// anything else as text.
    /// </summary>
    private static int Compare(JsonNode? value, string literal)
    {
        var text = value?.ToString() ?? string.Empty;
        if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var number)
            && decimal.TryParse(literal, NumberStyles.Number, CultureInfo.InvariantCulture, out var other))
        {
            return number.CompareTo(other);
        }

        if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out var date)
            && DateOnly.TryParseExact(literal, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var day))
        {
            return DateOnly.FromDateTime(date).CompareTo(day);
        }

        return string.Compare(text, literal, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The value at a path such as "subject/reference".
    /// </summary>
    private static JsonNode? Value(JsonObject entry, string path)
    {
        JsonNode? node = entry;
        foreach (var name in path.Split('/'))
        {
            node = node is JsonObject obj
                ? obj.FirstOrDefault(x => x.Key.Equals(name, StringComparison.OrdinalIgnoreCase)).Value
                : null;
        }

        return node;
    }

    private static string SortKey(JsonNode? value)
    {
        var text = value?.ToString() ?? string.Empty;
        return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var number)
            ? number.ToString("000000000000.####", CultureInfo.InvariantCulture)
            : text;
    }

    [GeneratedRegex(@"\s+and\s+", RegexOptions.IgnoreCase)]
    private static partial Regex AndRegex();

    [GeneratedRegex(@"^contains\(\s*([\w/]+)\s*,\s*'(.*)'\s*\)$", RegexOptions.IgnoreCase)]
    private static partial Regex ContainsRegex();

    [GeneratedRegex(@"^([\w/]+)\s+(eq|ne|gt|ge|lt|le)\s+(.+)$", RegexOptions.IgnoreCase)]
    private static partial Regex ComparisonRegex();
}
