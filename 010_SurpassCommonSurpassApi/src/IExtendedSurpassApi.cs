/*
 * Declares async operations for item tag groups, fetching an item with or without a version
 * number, reading an item's version as nullable text, and putting item tags, which returns a
 * collection of OapiException values.
 */
namespace Surpass.Common.SurpassApi;

public interface IExtendedSurpassApi
{
    ValueTask<IEnumerable<TagGroupOapiResource>> GetTagGroupsAsync(string subjectReference, CancellationToken cancellationToken);

    ValueTask<ItemOapiResource> GetItemAsync(long itemId, CancellationToken cancellationToken);

    ValueTask<ItemOapiResource> GetItemAsync(long itemId, int version, CancellationToken cancellationToken);

    ValueTask<string?> GetItemVersionAsync(long itemId, CancellationToken cancellationToken);

    ValueTask<IEnumerable<OapiException>> PutItemTagsAsync(long id, PutItemTagGroupsOapiResource model, CancellationToken cancellationToken);
}
