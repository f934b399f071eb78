/*
 * Reads subjects, either one by numeric id or a page described by query parameters.
 */
using Surpass.Api.Abstractions;

namespace Surpass.Api.Version2;

public interface ISubjectApi
{
    /// <summary>
    /// Both overloads return the same response type, even when only one id is asked for.
    /// </summary>
    Task<ApiV2Response<Version2.Subjects.SubjectReference>> GetAsync(
        int id, CancellationToken cancellationToken);

    /// <summary>
    /// A page of subjects, optionally sorted.
    /// </summary>
    Task<ApiV2Response<Version2.Subjects.SubjectReference>> GetAsync(
        Version2.Subjects.GetSubjectsQueryParams filter, CancellationToken cancellationToken = default);
}
