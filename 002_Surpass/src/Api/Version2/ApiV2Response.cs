/*
 * Generic v2 response envelope with an optional count, a result array and the server time zone.
 */
using JetBrains.Annotations;

namespace Surpass.Api.Version2;

[PublicAPI]
public record ApiV2Response<T>
{
    public long? Count { get; init; }
    public T[] Response { get; init; } = [];
    public string ServerTimeZone { get; init; } = string.Empty;
}
