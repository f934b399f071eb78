/*
 * Converts a zero-based index to letters: 0 gives A, 25 gives Z, 27 gives AB, and negatives give
 * an empty string.
 */
using System.Text;

namespace Surpass.Export.SyreRia;

internal static class ItemOptionIdentGenerator
{
    public static string GetLettersIdent(int optionIndex)
    {
        StringBuilder ret = new();
        while (optionIndex >= 0)
        {
            ret.Insert(0, $"{(char)((optionIndex % 26) + 65)}");
            optionIndex = (optionIndex / 26) - 1;
        }

        return ret.ToString();
    }
}
