/*
 * Builds an export AssistiveMedia that holds only the linked resource's Id value.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Export.AdobeInDesign;

class MapAssistiveMedia
{
    public static AssistiveMedia FromResource(AssistiveMediaLinkedResource resource)
    {
        return new AssistiveMedia
        {
            Id = resource.Id!.Value
        };
    }
}
