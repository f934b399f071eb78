/*
 * Records for tag groups read from the API; a group holds its tag values, and each value refers to
 * its collection.
 */
using System.Collections.Generic;
namespace Surpass.ItemPorting;
public record TagGroupOapiResource
{
    public required long Id { get; init; }
    /// <summary>
    /// Name and TagValues default to empty when not set, so readers need no null check for them.
    /// </summary>
    public string Name { get; init; } = string.Empty;
    public IEnumerable<TagValueOapiResource> TagValues { get; init; } = [];
    public required bool IsDeleted { get; init; }
}
public record TagValueOapiResource
{
    public required long Id { get; init; }
    public string Value { get; init; } = string.Empty;
    public required bool IsItemSetTag { get; init; }
    public required TagCollectionOapiResource Collection { get; init; }
}
