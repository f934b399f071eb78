namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Same values as the item bank's AnswerWidthRatio, which is cast to it.
/// </summary>
public enum AnswerWidthRatio
{
    e50and50,
    e20and80,
    e80and20,
}
