/*
 * Throws AppException unless the address is an absolute http or https URI with no query string.
 */
namespace Surpass.Publisher.Features.Login;

public static class SurpassAddressValidator
{
	public static void Validate(string address)
	{
		if (!Uri.TryCreate(address, UriKind.Absolute, out var uri)
		    || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
		    || uri.Query.Any())
		{
			throw new AppException(AppErrorCode.SurpassUrlIsInvalid, "Surpass URL is invalid");
		}
	}
}
