using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.Spreadsheet;

internal static class MapMarkingType
{
    /// <summary>
    /// The key is cast to MarkingType, so each member keeps its number.
    /// </summary>
    public static MarkingType FromKey(MarkingTypeKey markingType)
    {
        return (MarkingType)markingType;
    }
}
