using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.Spreadsheet;

internal static class MapMarkingType
{
    /// <summary>
    /// The key converts implicitly to MarkingType, so no value is remapped here.
    /// </summary>
    public static MarkingType FromKey(MarkingTypeKey markingType)
    {
        return markingType;
    }
}
