using SurpassApiSdk.DataContracts.Item;
using Surpass.Export.AdobeInDesign;

namespace Surpass.Export.AdobeInDesign;

internal class MapMarkingType
{
    /// <summary>
    /// No value mapping happens here; the key converts implicitly to MarkingType.
    /// </summary>
    public static MarkingType FromKey(MarkingTypeKey markingType) => markingType;
}
