/*
 * Paging and sort options for a subjects query; Take defaults to 40.
 */
namespace Surpass.Api.Version2.Subjects;

public class GetSubjectsQueryParams
{
    public int Skip { get; init; }

    public int Take { get; init; } = 40;

    public SubjectSorting? OrderBy { get; init; }
}
