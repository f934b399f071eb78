/*
 * Copies only the assistive media resource's Id, throwing if it is missing.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.Spreadsheet;

internal static class MapAssistiveMedia
{
    public static AssistiveMedia FromResource(AssistiveMediaLinkedResource resource) =>
        new() { Id = resource.Id!.Value };
}
