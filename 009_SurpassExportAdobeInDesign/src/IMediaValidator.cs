/*
 * Checks one medium and returns the messages it reports about it.
 */
namespace Surpass.Export.AdobeInDesign;

public interface IMediaValidator
{
    IEnumerable<ErrorMessage> Validate(Media media);
}
