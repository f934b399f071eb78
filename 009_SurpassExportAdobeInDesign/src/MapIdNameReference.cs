/*
 * Copies id, reference and name into an IdNameReference, using the id type's default when Id is
 * null.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.AdobeInDesign;

static class MapIdNameReference
{
    public static IdNameReference FromResource(NameReferenceIdLinkedResource resource)
    {
        return new IdNameReference
        {
            Id = resource.Id ?? default,
            Reference = resource.Reference,
            Name = resource.Name
        };
    }
}
