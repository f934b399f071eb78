/*
 * Checks an HTML string and returns the messages it reports for it.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IHtmlValidator
{
    IEnumerable<ErrorMessage> Validate(string html);
}
