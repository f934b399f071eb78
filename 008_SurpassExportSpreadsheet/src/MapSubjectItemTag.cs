/*
 * Keeps only the subject tag value's Id, throwing if it is missing.
 */
using SurpassApiSdk.DataContracts.ItemTagValue;

namespace Surpass.Export.Spreadsheet;

internal static class MapSubjectItemTag
{
    public static SubjectItemTagValue FromResource(SubjectItemTagValueResource resource) =>
        new() { Id = resource.Id!.Value };
}
