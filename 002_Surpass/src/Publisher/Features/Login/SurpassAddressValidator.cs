/*
 * Throws a validation AppException unless the address parses as an absolute http or https URL that
 * has no query string.
 */
namespace Surpass.Publisher.Features.Login;

public static class SurpassAddressValidator
{
    public static void Validate(string? address)
    {
        if (!Uri.TryCreate(address, UriKind.Absolute, out var uri) ||
            (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps) ||
            uri.Query.Any())
        {
            throw new AppException(AppErrorCode.Validation, "Surpass URL is invalid");
        }
    }
}
