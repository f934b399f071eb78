/*
 * Builds a file-attach result from the common item fields plus one file entry for every file in
 * the response.
 */
using SurpassApiSdk.DataContracts.ItemResponse;
using SurpassApiSdk.DataContracts.Result;
using Surpass.Common.SurpassApi;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Export.ExamsHtml;

internal class MapFileAttachQuestionResult : MapItemResult
{
    public static new FileAttachQuestionResult FromResource(ItemResource apiV2Item, ItemOapiResource oapiItem, int index)
    {
        // Files from all file-attach models are flattened into one sequence.
        IEnumerable<FileResponse> files = apiV2Item.ItemResponse.FileAttachModel.SelectMany(x => x.Files);
        // The same XML goes to each file so that its size can be found by name.
        string candidateResponseXml = apiV2Item.CandidateResponse.Value;

        return MapBase<FileAttachQuestionResult>(apiV2Item, oapiItem, index) with
        {
            Files = files.Select(f => MapFileAttachQuestionFile.FromResource(f, candidateResponseXml)).ToArray(),
        };
    }
}
