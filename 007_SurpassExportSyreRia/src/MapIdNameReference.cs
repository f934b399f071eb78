/*
 * Copies an SDK linked resource's id, reference and name into an IdNameReference, and a null Id
 * becomes 0.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.SyreRia;

internal static class MapIdNameReference
{
    public static IdNameReference FromResource(NameReferenceIdLinkedResource resource)
    {
        return new IdNameReference
        {
            Id = resource.Id.GetValueOrDefault(),
            Reference = resource.Reference,
            Name = resource.Name
        };
    }
}
