/*
 * Copies id, reference and name into an IdNameReference, and a null id becomes the default value
 * zero.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.ItemPorting;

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
