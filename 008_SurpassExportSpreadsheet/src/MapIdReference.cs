/*
 * Extension methods reduce either resource kind to just its id and reference, dropping any name,
 * and a missing Id becomes zero.
 */
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.Spreadsheet;

internal static class MapIdReference
{
    public static IdReference FromResource(this NameReferenceIdLinkedResource resource) =>
        new() { Id = resource.Id.GetValueOrDefault(), Reference = resource.Reference };

    public static IdReference FromResource(this Resource resource) =>
        new() { Id = resource.Id.GetValueOrDefault(), Reference = resource.Reference };
}
