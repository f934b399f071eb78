/*
 * Reduces a linked resource to an id, reference and name triple, and a missing Id becomes zero.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.Spreadsheet;

internal static class MapIdNameReference
{
    public static IdNameReference FromResource(NameReferenceIdLinkedResource resource) =>
        new()
        {
            Id = resource.Id.GetValueOrDefault(),
            Reference = resource.Reference,
            Name = resource.Name
        };
}
