/*
 * Declares a parameterless factory method that returns a SurpassApis object.
 */
namespace Surpass.ItemPorting.SurpassApi;

public interface ISurpassApisFactory
{
	SurpassApis Create();
}
