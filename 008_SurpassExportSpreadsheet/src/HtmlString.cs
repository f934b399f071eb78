namespace Surpass.Export.Spreadsheet;

/// <summary>Represents a string that can contain Html elements, which can be safely output.</summary>
public record HtmlString(string Value)
{
    /// <summary>Converts an <see cref="HtmlString"/> to a string for serialization.</summary>
    /// <param name="html">The item to convert.</param>
    /// <returns>A string containing the value of the item.</returns>
    public static implicit operator string(HtmlString html) => html.Value;

    /// <summary>Converts a string value to a <see cref="HtmlString"/> for usage when creating items.</summary>
    /// <param name="value">The value to convert.</param>
    /// <returns>A new <see cref="HtmlString"/>.</returns>
    public static implicit operator HtmlString(string value) => new(value);

    /// <inheritdoc/>
    public override string ToString() => Value;

    /// <inheritdoc/>
    public override int GetHashCode() => (Value ?? "").GetHashCode();
}
