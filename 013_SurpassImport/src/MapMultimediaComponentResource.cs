/*
 * Wraps a string as the Text of a multimedia component; ItemResourceBuilder uses it for stem
 * components.
 */
using SurpassApiSdk.DataContracts.Item.Details;

namespace Surpass.Import;

internal static class MapMultimediaComponentResource
{
    public static MultimediaComponentResource From(string source)
    {
        return new MultimediaComponentResource
        {
            Text = source,
        };
    }
}
