/*
 * Paging and optional sort order for subject listings; Take defaults to 40.
 */
namespace Surpass.Api.Version2.Subjects;

public class GetSubjectsQueryParams
{
    public int Take { get; init; } = 40;
    public int Skip { get; init; }
    public SubjectSorting? OrderBy { get; init; }
}
