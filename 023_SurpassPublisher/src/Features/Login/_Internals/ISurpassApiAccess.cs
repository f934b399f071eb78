/*
 * Contract for checking API access, which returns the server's settings.
 */
namespace Surpass.Publisher.Features.Login._Internals;

public interface ISurpassApiAccess
{
	Task<SurpassApiServerSettings> CheckAccessAsync();
}
