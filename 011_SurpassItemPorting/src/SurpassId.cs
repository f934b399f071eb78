/*
 * Splits an id such as "12P3" at P into item id 12 and publication id 3.
 */
namespace Surpass.ItemPorting;
internal static class SurpassId
{
    public static (long Itemid, long Publicationid) Parse(string surpassId)
    {
        var parts = surpassId.Split('P');
        return (long.Parse(parts[0]), long.Parse(parts[1]));
    }
}
