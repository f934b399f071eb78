/*
 * Builds an essay result from the common item fields plus the candidate's text areas, which are
 * parsed from the API V2 candidate response XML.
 */
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;
using System.Linq;
using System.Xml.Linq;

namespace Surpass.Export.ExamsHtml;

internal class MapEssayQuestionResult : MapItemResult
{
    public static new EssayQuestionResult FromResource(ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
    {
        string candidateResponseXml = apiV2Item.CandidateResponse.Value;

        return MapBase<EssayQuestionResult>(apiV2Item, oapiItem, index) with
        {
            ResponseTextAreas = ParseTextAreasData(candidateResponseXml),
        };
    }

    private static string[] ParseTextAreasData(string candidateResponseXml)
    {
        // A missing or blank response still yields one empty area, so callers always get at least
        // one entry.
        if (string.IsNullOrWhiteSpace(candidateResponseXml))
        {
            return new[] { string.Empty };
        }

        // Every data element under any textAreas element counts, in document order, and each is
        // URL-decoded, e.g. "Hello%20world" becomes "Hello world"; malformed XML makes Parse
        // throw.
        var document = XDocument.Parse(candidateResponseXml);
        var textAreas = document.Descendants("textAreas")
                                .Descendants("data")
                                .Select(e => System.Net.WebUtility.UrlDecode(e.Value))
                                .ToArray();

        // XML with no data elements is treated like an empty response.
        return textAreas.Length == 0
            ? new[] { string.Empty }
            : textAreas;
    }
}
