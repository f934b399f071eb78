/*
 * Holds the current authorization context, readable and replaceable through one property.
 */
namespace Surpass.Api;

public interface IAuthorizationContextProvider
{
	AuthorizationContext Context { get; set; }
}
