/*
 * Wraps an HTML string so that it converts implicitly to and from a plain string and prints as its
 * raw value.
 */
namespace Surpass.Export.AdobeInDesign
{
    /// <summary>
    /// Contains HTML string.
    /// </summary>
    /// <param name="Value">HTML string.</param>
    public record HtmlString(string Value)
    {
        public static implicit operator string(HtmlString html)
        {
            return html.Value;
        }

        public static implicit operator HtmlString(string value)
        {
            return new(value);
        }

        public override string ToString()
        {
            return Value;
        }

        public override int GetHashCode()
        {
            // A null Value hashes the same as an empty string instead of throwing.
            return (Value ?? string.Empty).GetHashCode();
        }
    }
}
