namespace Surpass.Export;

internal static class SurpassId
{
    /// <summary>
    /// Splits on 'P' into learner id then assignment id; a missing 'P' or non-numeric part throws
    /// rather than returning a partial result.
    /// </summary>
    public static (long LearnerId, long AssignmentId) Parse(string surpassId)
    {
        string[] ids = surpassId.Split('P');

        return (long.Parse(ids[0]), long.Parse(ids[1]));
    }
}
