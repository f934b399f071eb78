namespace Surpass.Publisher.Features.Publish;

internal static class StringExtensions
{
    /// <summary>
    /// "intro" gives "Intro"; an empty string stays empty.
    /// </summary>
    public static string CapitalizeFirstLetter(this string value) =>
        value.Length == 0 ? value : char.ToUpperInvariant(value[0]) + value[1..];
}
