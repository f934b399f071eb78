namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// Answer is a short text
/// </summary>
public record ShortAnswerQuestion : Question;
