/*
 * Extension methods copy the id and reference from two API resource types into an IdReference; a
 * null id becomes 0.
 */
using Surpass.Api.Version2;
using SurpassApiSdk.DataContracts.Base;

namespace Surpass.Export.ExamsHtml;

internal static class MapIdReference
{
    public static IdReference FromResource(this NameReferenceIdLinkedResource resource)
        => new IdReference { Id = resource.Id.GetValueOrDefault(), Reference = resource.Reference };

    public static IdReference FromResource(this Resource resource)
        => new IdReference { Id = resource.Id.GetValueOrDefault(), Reference = resource.Reference };
}
