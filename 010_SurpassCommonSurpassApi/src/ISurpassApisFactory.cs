namespace Surpass.Common.SurpassApi;

public interface ISurpassApisFactory
{
    /// <summary>
    /// Each call returns a set of API clients.
    /// </summary>
    SurpassApis Create();

    SurpassApis CreateApi() => Create();

    /// <summary>
    /// The primary API alone, for the media, item response and assistive media downloads.
    /// </summary>
    IPrimarySurpassApi CreateGetMediaApiApi() => Create().Primary;

    IPrimarySurpassApi CreateItemResponsesApi() => Create().Primary;

    IPrimarySurpassApi CreateAssistiveMediaApi() => Create().Primary;
}
