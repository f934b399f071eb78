namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Same values as the item bank's MarkingTypeKey, which is cast to it.
/// </summary>
public enum MarkingType
{
    Computer = 0,
    Human = 1
}
