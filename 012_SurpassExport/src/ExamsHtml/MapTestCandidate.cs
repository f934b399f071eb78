/*
 * Copies a detailed candidate resource's id, reference and names into a TestCandidate, using 0
 * when the id is null.
 */
using TestCandidateApi = SurpassApiSdk.DataContracts.Candidate.CandidateDetailedResource;

namespace Surpass.Export.ExamsHtml;

public static class MapTestCandidate
{
    public static TestCandidate FromResource(TestCandidateApi apiV2Candidate)
    {
        var resultCandidate = new TestCandidate
        {
            Id = apiV2Candidate.Id.GetValueOrDefault(),
            Reference = apiV2Candidate.Reference,
            FirstName = apiV2Candidate.FirstName,
            LastName = apiV2Candidate.LastName,
        };

        return resultCandidate;
    }
}
