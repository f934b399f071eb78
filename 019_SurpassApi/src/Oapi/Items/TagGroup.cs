/*
 * Models the tag groups attached to an item, each group holding its tag values.
 */
using System;

namespace Surpass.Api.Oapi.Items;

public record TagGroup
{
    public required string Name
    {
        get; init;
    } = string.Empty;

    public required TagValue[] TagValues
    {
        get; init;
    } = Array.Empty<TagValue>();
}

public record TagValue
{
    public required string Value
    {
        get; init;
    } = string.Empty;

    /// <summary>
    /// Marks whether this value is an item set tag.
    /// </summary>
    public required bool IsItemSetTag
    {
        get; init;
    }
}
