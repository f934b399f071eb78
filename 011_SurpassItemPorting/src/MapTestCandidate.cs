/*
 * Copies the identifying fields of an API v2 candidate into a TestCandidate. A missing Id becomes
 * 0 through GetValueOrDefault, and the reference and names pass through unchanged.
 */
using SurpassApiSdk.DataContracts.Candidate;
using Surpass.ItemPorting.SurpassApi.Remote.Results;

namespace Surpass.ItemPorting
{
    public static class MapTestCandidate
    {
        public static TestCandidate FromResource(CandidateDetailedResource apiV2Candidate)
        {
            return new TestCandidate
            {
                Id = apiV2Candidate.Id.GetValueOrDefault(),
                Reference = apiV2Candidate.Reference,
                FirstName = apiV2Candidate.FirstName,
                LastName = apiV2Candidate.LastName,
            };
        }
    }
}
