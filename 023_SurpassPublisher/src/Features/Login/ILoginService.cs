/*
 * Contract for signing in to a Surpass instance with its URL, username and password.
 */
namespace Surpass.Publisher.Features.Login;

public interface ILoginService
{
	Task LoginAsync(string surpassUrl, string username, string password);
}
