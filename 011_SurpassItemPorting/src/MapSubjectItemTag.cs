/*
 * Maps a subject tag value to just its id, and throws if the id is null.
 */
using SurpassApiSdk.DataContracts.ItemTagValue;

namespace Surpass.ItemPorting;

internal class MapSubjectItemTag
{
    public static SubjectItemTagValue FromResource(SubjectItemTagValueResource resource)
    {
        return new SubjectItemTagValue
        {
            Id = resource.Id!.Value
        };
    }
}
