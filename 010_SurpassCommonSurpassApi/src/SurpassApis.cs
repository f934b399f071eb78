namespace Surpass.Common.SurpassApi;

/// <summary>
/// The pair of APIs that SurpassApisFactory builds: the primary API (through the SDK client) and
/// the extended operations API ("oapi/"). The other members name the same two by the area their
/// callers read.
/// </summary>
public record SurpassApis(IPrimarySurpassApi Primary, IExtendedSurpassApi Extended)
{
    public IExtendedSurpassApi Oapi => Extended;

    public IExtendedSurpassApi TagGroupApi => Extended;

    public IPrimarySurpassApi Item => Primary;

    public IPrimarySurpassApi BasicPage => Primary;

    public IPrimarySurpassApi Media => Primary;

    public IPrimarySurpassApi Result => Primary;

    public IPrimarySurpassApi Candidate => Primary;
}
