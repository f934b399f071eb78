/*
 * Copies the id, reference and name from an API resource; a null id becomes 0.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.ExamsHtml;

internal static class MapIdNameReference
{
    public static IdNameReference FromResource(NameReferenceIdLinkedResource resource)
        => new IdNameReference
        {
            Id = resource.Id.GetValueOrDefault(),
            Reference = resource.Reference,
            Name = resource.Name,
        };
}
