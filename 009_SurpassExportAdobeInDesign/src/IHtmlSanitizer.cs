namespace Surpass.Export.AdobeInDesign;

/// <summary>
/// One step of the clean-up applied to item HTML before it is converted.
/// </summary>
public interface IHtmlSanitizer
{
    string Process(string input);
}
