namespace Surpass.Api.Version2.Subjects;

/// <summary>
/// The field subjects are sorted by; its lower-case name is sent as $orderby.
/// </summary>
public enum SubjectSorting
{
    Name,
}
