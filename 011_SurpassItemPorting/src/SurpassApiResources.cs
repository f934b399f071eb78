/*
 * Records for item API data: item descriptions, answer options and enemy-item links, with defaults
 * so no property starts null except Child.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

#nullable enable

public record ItemDescriptionOapiResource
{
    /// <summary>
    /// Starts at -1 until an id is assigned.
    /// </summary>
    public long Id { get; init; } = -1;
    public ItemTypeKey Type { get; init; } = ItemTypeKey.TestTest;
    public string Name { get; init; } = "";
    public string Reference { get; init; } = "";
    public int Position { get; init; } = 1;
    public string Href { get; init; } = "";
}

public record AnswerOptionOapiResource
{
    public string Label { get; init; } = "";
    public StemComponentOapiResource[] AnswerColumns { get; init; } = [];
    public bool Correct { get; init; } = false;
}

public record EnemyItemOapiResource
{
    /// <summary>
    /// Only Child may be null; Item falls back to an empty description.
    /// </summary>
    public ItemDescriptionOapiResource? Child { get; init; }
    public ItemDescriptionOapiResource Item { get; init; } = new();
    public bool IsSectionOnly { get; init; } = false;
}
