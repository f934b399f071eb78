/*
 * Holds the server address and an HTTP Basic authorization header. The header is built once in the
 * constructor from the user name and password, so every caller reuses the same header object
 * instead of re-encoding the credentials.
 */
using System;
using System.Text;

using System.Net.Http.Headers;

namespace Surpass.Api
{
    public record AuthorizationContext
    {
        private readonly Uri _surpassUrl;
        private readonly AuthenticationHeaderValue _basicAuthorizationHeader;

        public AuthorizationContext(Uri surpassUrl, string username, string password)
        {
            _surpassUrl = surpassUrl;
            _basicAuthorizationHeader = CreateBasicAuthorizationHeader(username, password);
        }

        public Uri SurpassUrl => _surpassUrl;
        public AuthenticationHeaderValue BasicAuthorizationHeader => _basicAuthorizationHeader;

        private static AuthenticationHeaderValue CreateBasicAuthorizationHeader(string username, string password)
        {
            // The Basic scheme joins user and password with a colon and Base64-encodes the UTF-8
            // bytes, so "ab" and "cd" are encoded as "ab:cd".
            string user = username + ":" + password;
            string base64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(user));
            return new AuthenticationHeaderValue("Basic", base64);
        }
    }
}
