/*
 * Builds an AssistiveMedia from a linked resource by copying only its Id; a null Id throws
 * InvalidOperationException.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.ItemPorting;

internal class MapAssistiveMedia
{
    public static AssistiveMedia FromResource(AssistiveMediaLinkedResource resource)
    {
        return new AssistiveMedia
        {
            Id = resource.Id!.Value,
        };
    }
}
