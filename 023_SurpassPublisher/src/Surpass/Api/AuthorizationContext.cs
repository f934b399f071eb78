/*
 * Holds the Surpass base URL together with an HTTP Basic authorization header. The header is built
 * once in the constructor, and the record keeps only the encoded header, not the username or
 * password.
 */
using Surpass.ItemPorting.SurpassApi;
using System;
using System.Text;
using System.Net.Http.Headers;

namespace Surpass.Api;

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
    // The credentials become "user:password", then UTF-8 bytes, then Base64. For example, "a" and
    // "b" give "a:b", which encodes to "YTpi", so the header is "Basic YTpi".
    var credentials = $"{username}:{password}";
    var encodedCredentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials));
    return new AuthenticationHeaderValue("Basic", encodedCredentials);
  }
}
