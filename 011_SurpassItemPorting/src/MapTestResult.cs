/*
 * Maps an API v2 test result and its candidate into a TestResult, with the submission time
 * converted to UTC. One overload fills only the header fields. The other also maps every section,
 * resolving items through a dictionary built from the OAPI items.
 */
using SurpassApiSdk.DataContracts.Candidate;
using SurpassApiSdk.DataContracts.Result;
using Surpass.ItemPorting.SurpassApi.Remote.Results;

namespace Surpass.ItemPorting
{
    internal static class MapTestResult
    {
        public static TestResult FromResource(SurpassApiSdk.DataContracts.Result.ResultDetailedResource apiV2TestResult,
            CandidateDetailedResource apiV2Candidate, string timeZone)
        {
            // A missing result Id becomes 0.
            return new TestResult
            {
                Id = apiV2TestResult.Id.GetValueOrDefault(),
                Reference = apiV2TestResult.Reference,
                Keycode = apiV2TestResult.Keycode,
                SubmittedDateUtc = ToUtc(apiV2TestResult.SubmittedDate, timeZone),
                Test = MapIdNameReference.FromResource(apiV2TestResult.Test),
                TestForm = MapIdNameReference.FromResource(apiV2TestResult.TestForm),
                Candidate = MapTestCandidate.FromResource(apiV2Candidate),
            };
        }

        public static TestResult FromResource(SurpassApiSdk.DataContracts.Result.ResultDetailedResource apiV2TestResult,
            CandidateDetailedResource apiV2Candidate, IEnumerable<ItemOapiResource> oapiItems, string timeZone)
        {
            // ToDictionary throws ArgumentException when two OAPI items share an Id, so the
            // supplied items must have distinct Ids.
            var itemsById = oapiItems.ToDictionary(x => x.Id);

            return new TestResult
            {
                Id = apiV2TestResult.Id.GetValueOrDefault(),
                Reference = apiV2TestResult.Reference,
                Keycode = apiV2TestResult.Keycode,
                SubmittedDateUtc = ToUtc(apiV2TestResult.SubmittedDate, timeZone),
                Test = MapIdNameReference.FromResource(apiV2TestResult.Test),
                TestForm = MapIdNameReference.FromResource(apiV2TestResult.TestForm),
                Candidate = MapTestCandidate.FromResource(apiV2Candidate),
                Sections = [.. apiV2TestResult.Sections.Select(x => MapTestSectionResult.FromResource(x, itemsById))],
            };
        }

        /// <summary>
        /// An Unspecified time is read as wall-clock time in the zone found by system id, which
        /// throws TimeZoneNotFoundException for an unknown id. A Local time uses the machine's
        /// zone, and a Utc time passes through unchanged. For example, 10:00 Unspecified in a zone
        /// at UTC+2 becomes 08:00 UTC.
        /// </summary>
        private static DateTime ToUtc(DateTime dateTime, string timeZone)
        {
            return dateTime.Kind switch
            {
                DateTimeKind.Unspecified => TimeZoneInfo.ConvertTimeToUtc(dateTime, TimeZoneInfo.FindSystemTimeZoneById(timeZone)),
                DateTimeKind.Local => dateTime.ToUniversalTime(),
                _ => dateTime,
            };
        }
    }
}
