/*
 * Checks an HTML string for a target platform, returning messages that name the component.
 */
namespace Surpass.Export.SyreRia;

public interface IHtmlValidator
{
    IEnumerable<ErrorMessage> Validate(string htmlString, TargetPlatform targetPlatform, string componentName);
}
