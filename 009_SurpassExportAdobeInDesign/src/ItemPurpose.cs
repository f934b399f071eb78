namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Same values as the item bank's ItemPurposeKey, which is cast to it.
/// </summary>
public enum ItemPurpose
{
    Unspecified = 0,
    Summative = 1,
    Formative = 2
}
