/*
 * Builds an HTTP Basic authorization header by joining the username and password with a colon,
 * UTF-8 encoding that text and Base64-encoding the bytes.
 */
using System.Net.Http.Headers;
using System.Text;

namespace Surpass.Common.SurpassApi;

public static class BasicAuthenticationHeader
{
    public static AuthenticationHeaderValue Create(SurpassApiCredentials credentials)
    {
        var (_, username, password) = credentials;

        var authorizationData = username + ":" + password;
        var authorizationDataBase64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(authorizationData));

        return new AuthenticationHeaderValue("Basic", authorizationDataBase64);
    }
}
