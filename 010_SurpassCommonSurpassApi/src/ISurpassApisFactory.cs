namespace Surpass.Common.SurpassApi;

public interface ISurpassApisFactory
{
    /// <summary>
    /// Each call returns a set of API clients.
    /// </summary>
    SurpassApis Create();
}
