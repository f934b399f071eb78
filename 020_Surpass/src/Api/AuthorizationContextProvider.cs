/*
 * Holds one settable authorization context, which is null until a caller assigns it.
 */
namespace Surpass.Api
{
    public class AuthorizationContextProvider : IAuthorizationContextProvider
    {
        public AuthorizationContext Context { get; set; } = default!;
    }
}
