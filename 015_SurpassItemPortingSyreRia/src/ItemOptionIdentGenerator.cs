/*
 * Turns a zero-based option index into a letter label in the style of spreadsheet columns.
 */
namespace Surpass.ItemPorting.SyreRia
{
    using System.Text;

    internal static class ItemOptionIdentGenerator
    {
        public static string GetLettersIdent(int optionIndex)
        {
            var sb = new StringBuilder();
            // For example, index 26 gives 'A' and moves to 0, which gives 'A' again, so the result
            // is "AA".
            while (optionIndex >= 0)
            {
                sb.Insert(0, $"{(char)((optionIndex % 26) + 65)}");
                optionIndex = (optionIndex / 26) - 1;
            }

            return sb.ToString();
        }
    }
}
