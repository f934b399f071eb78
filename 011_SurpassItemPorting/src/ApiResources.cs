/*
 * Generic wrappers for API replies that carry either a results array or a single response object.
 */
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.ItemPorting;

#nullable enable

public class GetItemsOapiResponse<T> where T : new()
{
    public T[] Results { get; init; } = [];
}

public class GetItemOapiResponse<T> where T : new()
{
    public T Response { get; init; } = new();
}
