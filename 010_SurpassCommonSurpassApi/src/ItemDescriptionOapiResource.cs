/*
 * Describes an item by id, type, name, reference, position and link; Type defaults to -1 when
 * absent, unlike the enum's zero.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Common.SurpassApi;

public record ItemDescriptionOapiResource
{
    public long Id { get; init; }

    public ItemTypeKey Type { get; init; } = (ItemTypeKey)(-1);

    public string Name { get; init; } = string.Empty;

    public string Reference { get; init; } = string.Empty;

    public int Position { get; init; }

    public string Href { get; init; } = string.Empty;
}
