/*
 * Declares an item's subject, and ItemSet, an item that also carries nested items.
 */
using System;

namespace Surpass.Api.Oapi.Items;


public record Subject
{
    public string Reference
    {
        get; init;
    } = string.Empty;

    public string Name
    {
        get; init;
    } = string.Empty;
}

public record ItemSet : Item
{
    public Item[] Items
    {
        get; init;
    } = Array.Empty<Item>();
}
