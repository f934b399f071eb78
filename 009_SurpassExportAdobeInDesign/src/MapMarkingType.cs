using SurpassApiSdk.DataContracts.Item;
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.AdobeInDesign;

internal class MapMarkingType
{
    /// <summary>
    /// A plain numeric cast: both enums keep the same underlying values.
    /// </summary>
    public static MarkingType FromKey(MarkingTypeKey markingType) => (MarkingType)markingType;
}
