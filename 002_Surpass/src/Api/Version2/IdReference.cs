/*
 * Id-and-reference pair returned by list endpoints and extended by SubjectReference.
 */
using JetBrains.Annotations;

namespace Surpass.Api.Version2;

[PublicAPI]
public record IdReference
{
    public long Id { get; init; }
    public string Reference { get; init; } = string.Empty;
}
