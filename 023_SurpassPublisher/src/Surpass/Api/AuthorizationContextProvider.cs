/*
 * Holds a settable AuthorizationContext, which stays null until something assigns it.
 */
using Surpass.ItemPorting.SurpassApi;

namespace Surpass.Api;

public class AuthorizationContextProvider : IAuthorizationContextProvider
{
  public AuthorizationContext Context
  {
    get;
    set;
  }
}
