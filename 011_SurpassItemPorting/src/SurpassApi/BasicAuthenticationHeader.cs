/*
 * Builds an HTTP Basic Authorization header by encoding "username:password" as UTF-8 bytes and
 * then as Base64.
 */
using System;
using System.Net.Http.Headers;
using System.Text;
namespace Surpass.ItemPorting.SurpassApi;
public static class BasicAuthenticationHeader
{
    public static AuthenticationHeaderValue Create(SurpassApiCredentials credentials)
    {
        // The URL is discarded, so only the login pair goes into the header.
        var (_, username, password) = credentials;
        string usernamePassword = username + ":" + password;
        string encodedUsernamePassword
            = Convert.ToBase64String(Encoding.UTF8.GetBytes(usernamePassword));
        return new AuthenticationHeaderValue("Basic", encodedUsernamePassword);
    }
}
