namespace Surpass.Export;

internal static class SurpassId
{
    /// <summary>
    /// Splits an item's reference on 'P' into subject id then item id; a missing 'P' or
    /// non-numeric part throws rather than returning a partial result.
    /// </summary>
    public static (long SubjectId, long Id) Parse(string surpassId)
    {
        string[] ids = surpassId.Split('P');

        return (long.Parse(ids[0]), long.Parse(ids[1]));
    }
}
