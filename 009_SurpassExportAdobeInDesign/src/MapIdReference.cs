/*
 * Extension methods that copy id and reference into an IdReference from either resource shape. A
 * missing Id becomes the id type's default, and the name is dropped.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.AdobeInDesign;

static class MapIdReference
{
    public static IdReference FromResource(this NameReferenceIdLinkedResource resource)
    {
        return new IdReference
        {
            Id = resource.Id ?? default,
            Reference = resource.Reference
        };
    }
    
    public static IdReference FromResource(this Resource resource)
    {
        return new IdReference
        {
            Id = resource.Id ?? default,
            Reference = resource.Reference
        };
    }
}
