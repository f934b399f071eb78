/*
 * IdReference extended with the subject's Name, which defaults to empty.
 */
using JetBrains.Annotations;
using Surpass.Api.Version2;

namespace Surpass.Api.Version2.Subjects;

[PublicAPI]
public record SubjectReference : IdReference
{
    public string Name { get; init; } = string.Empty;
}
