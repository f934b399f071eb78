using SurpassApiSdk.DataContracts.ItemTagValue;

namespace Surpass.Export.SyreRia;

internal class MapSubjectItemTag
{
    public static SubjectItemTagValue FromResource(SubjectItemTagValueResource resource)
    {
        // Id must have a value; a null Id throws InvalidOperationException.
        return new SubjectItemTagValue
        {
            // NOTE: Tags are retrieved from DataLayerModel, which return id, but no references
            Id = resource.Id!.Value
        };
    }
}
