/*
 * Holds an authorization context that callers can read and replace.
 */
namespace Surpass.Api
{
    public interface IAuthorizationContextProvider
    {
        public AuthorizationContext Context { get; set; }
    }
}
