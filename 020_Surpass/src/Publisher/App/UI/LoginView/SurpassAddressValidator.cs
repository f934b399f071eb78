/*
 * Rejects a Surpass address with an ApiAddressInvalid AppException unless it parses as an absolute
 * http or https URI with no query part.
 */
using System;
using System.Linq;

namespace Surpass.Publisher.App.UI.LoginView
{
    public static class SurpassAddressValidator
    {
        public static void Validate(string address)
        {
            if (!Uri.TryCreate(address, UriKind.Absolute, out var uri)
                || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps)
                || uri.Query.Any())
            {
                throw new AppException(AppErrorCode.ApiAddressInvalid, "Surpass URL is invalid");
            }
        }
    }
}
