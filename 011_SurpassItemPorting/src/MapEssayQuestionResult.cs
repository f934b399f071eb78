/*
 * Builds an essay result whose response text areas come from the candidate response XML, where
 * each data element under a textAreas element is URL-decoded into one string.
 */
using System.Xml.Linq;
using Result = SurpassApiSdk.DataContracts.Result.ItemResource;

namespace Surpass.ItemPorting;

internal class MapEssayQuestionResult : MapItemResult
{
    public static EssayQuestionResult FromResource(Result apiV2Item, ItemOapiResource oapiItem, int index)
    {
        var candidateResponseXml = apiV2Item.CandidateResponse.Value;
        var responseTextAreas = ParseTextAreasData(candidateResponseXml);

        return MapBase<EssayQuestionResult>(apiV2Item, oapiItem, index) with
        {
            ResponseTextAreas = responseTextAreas
        };
    }

    private static string[] ParseTextAreasData(string candidateResponseXml)
    {
        // Blank or missing XML yields one empty text area, so the result is never an empty array.
        if (string.IsNullOrWhiteSpace(candidateResponseXml))
        {
            return [ string.Empty ];
        }

        // Parse throws on malformed XML, and the exception reaches the caller.
        var responseTextAreas = XDocument.Parse(candidateResponseXml)
            .Descendants("textAreas")
            .Descendants("data")
            .Select(e => System.Net.WebUtility.UrlDecode(e.Value))
            .ToArray();

        // XML with no data elements also gives one empty area, the same as the blank case.
        if (responseTextAreas.Length == 0)
        {
            return [ string.Empty ];
        }

        return responseTextAreas;
    }
}
