/*
 * Builds a file-attach result listing every file of every file-attach model, each sized from the
 * same candidate response XML.
 */
using SurpassApiSdk.DataContracts.ItemResponse;
using Result = SurpassApiSdk.DataContracts.Result.ItemResource;

namespace Surpass.ItemPorting;

internal class MapFileAttachQuestionResult : MapItemResult
{
    public static FileAttachQuestionResult FromResource(Result apiV2Item, ItemOapiResource oapiItem, int index)
    {
        // The XML is parsed again for each file when the array is built.
        var supportingDocuments = apiV2Item.ItemResponse.FileAttachModel.SelectMany(x => x.Files);
        var candidateResponseXml = apiV2Item.CandidateResponse.Value;
            
        return MapBase<FileAttachQuestionResult>(apiV2Item, oapiItem, index) with
        {
            Files = supportingDocuments.Select(f => MapFileAttachQuestionFile.FromResource(f, candidateResponseXml)).ToArray()
        };
    }
}
