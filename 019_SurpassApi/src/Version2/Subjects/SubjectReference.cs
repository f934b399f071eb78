/*
 * Init-only subject record carrying only a name, defaulting to empty.
 */
namespace Surpass.Api.Version2.Subjects;

public record SubjectReference
{
    public string Name { get; init; } = string.Empty;
}
