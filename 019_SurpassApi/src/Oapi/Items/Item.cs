/*
 * Describes one item returned by the Oapi item calls, together with its subject and its tag
 * groups.
 */
using System;
using System.Collections.Generic;

namespace Surpass.Api.Oapi.Items;

public record Item
{
    public required long Id { get; init; }
    public required string Reference
    {
        get; init;
    } = string.Empty;
    public required string Name
    {
        get; init;
    } = string.Empty;
    public required string Type
    {
        get; init;
    } = string.Empty;

    public required Subject Subject
    {
        get; init;
    } = new();

    /// <summary>
    /// Required, so an object initializer must set it; the empty array is only the initial value.
    /// </summary>
    public required IEnumerable<TagGroup> TagGroups
    {
        get; init;
    } = Array.Empty<TagGroup>();

}
