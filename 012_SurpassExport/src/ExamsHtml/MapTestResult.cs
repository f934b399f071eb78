/*
 * Builds a TestResult from a detailed result and its candidate, converting the submitted date to
 * UTC. The second overload indexes the OAPI item definitions by Id and maps every section with
 * them, so items get their definitions through the dictionary.
 */
using Surpass.Common.SurpassApi;
using CandidateDetailedResource = SurpassApiSdk.DataContracts.Candidate.CandidateDetailedResource;
using ResultDetailedResource = SurpassApiSdk.DataContracts.Result.ResultDetailedResource;

namespace Surpass.Export.ExamsHtml;

internal static class MapTestResult
{
    public static TestResult FromResource(ResultDetailedResource apiV2TestResult, CandidateDetailedResource apiV2Candidate, string timeZone)
    {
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
    
    public static TestResult FromResource(ResultDetailedResource apiV2TestResult, CandidateDetailedResource apiV2Candidate, IEnumerable<ItemOapiResource> oapiItems, string timeZone)
    {
        // ToDictionary throws if two definitions share an Id.
        var itemsById = oapiItems.ToDictionary(x => x.Id);
        
        var result = FromResource(apiV2TestResult, apiV2Candidate, timeZone);
        
        // The with expression copies the base result, setting only Sections.
        result = result with { Sections = apiV2TestResult.Sections.Select(x => MapTestSectionResult.FromResource(x, itemsById)).ToArray() };
        
        return result;
    }

    /// <summary>
    /// Utc dates pass through, Local ones use the machine's zone, and Unspecified ones are read in
    /// the named zone; for example, 10:00 Unspecified in a UTC+2 zone becomes 08:00 UTC.
    /// </summary>
    private static DateTime ToUtc(DateTime dateTime, string timeZone)
    {
        return dateTime.Kind switch
        {
            DateTimeKind.Utc => dateTime,
            DateTimeKind.Local => dateTime.ToUniversalTime(),
            DateTimeKind.Unspecified => TimeZoneInfo.ConvertTimeToUtc(dateTime, TimeZoneInfo.FindSystemTimeZoneById(timeZone))
        };
    }
}
