/*
 * Extension methods that reduce either a linked name-reference resource or a plain resource to an
 * IdReference holding its id and reference. Both turn a null id into zero through
 * GetValueOrDefault.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.ItemPorting;

internal static class MapIdReference
{
    public static IdReference FromResource(this NameReferenceIdLinkedResource resource)
    {
        return new IdReference
        {
            Id = resource.Id.GetValueOrDefault(),
            Reference = resource.Reference
        };
    }
    public static IdReference FromResource(this Resource resource)
    {
        return new IdReference
        {
            Id = resource.Id.GetValueOrDefault(),
            Reference = resource.Reference
        };
    }
}
