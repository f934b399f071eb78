/*
 * Extension methods that reduce either of two SDK resource kinds to an IdReference holding only
 * the id and reference, with a null Id mapped to 0.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.SyreRia;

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
