/*
 * Holds feedback text plus two sequences of Media. Equality, hashing, text output and copying are
 * all built on these same three members plus the runtime type. Defaults give a new instance empty
 * text and two empty sequences, so none of the members starts out null.
 */
using System.Text;

// AKA Comments
// Feedback must be always present according to schema, it is optional and can be empty
// If a file is referenced: https://www.imsglobal.org/question/qtiv1p2/imsqti_asi_v1p2.html#element10165
//< mattextmathml xml:lang="en" uri = "P2D69FF67C19445DC80B4D7260D29C01C.png" label="P2D69FF67C19445DC80B4D7260D29C01C">P2D69FF67C19445DC80B4D7260D29C01C.png</mattextmathml>
// If it's only a text https://www.imsglobal.org/question/qtiv1p2/imsqti_asi_v1p2.html#element10167
// Only the Generic non file options are used
namespace Surpass.Export.SyreRia;
public record ItemFeedback : IEquatable<ItemFeedback>
{
    public string Text { get; init; } = string.Empty;
    public IEnumerable<Media> SourceMaterials { get; init; } = [];
    public IEnumerable<Media> MediaItems { get; init; } = [];

    #region ToString
    public override string ToString()
    {
        var sb = new StringBuilder();
        _ = sb.Append("ItemFeedback");
        _ = sb.Append(" { ");
        if (PrintMembers(sb))
        {
            _ = sb.Append(' ');
        }
        _ = sb.Append('}');
        return sb.ToString();
    }
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("Text = ");
        builder.Append(Text);
        builder.Append(", SourceMaterials = ");
        // Append(object) writes the sequence's own ToString, which for ordinary lists and arrays
        // is the type name rather than the items.
        builder.Append(SourceMaterials);
        builder.Append(", MediaItems = ");
        builder.Append(MediaItems);
        return true;
    }
    #endregion
    #region GetHashCode
    /// <summary>
    /// The type's hash is folded in first, then Text, SourceMaterials and MediaItems, and each step
    /// multiplies the running value by -1521134295.
    /// </summary>
    public override int GetHashCode() => (((EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<string>.Default.GetHashCode(Text)) * -1521134295 + EqualityComparer<IEnumerable<Media>>.Default.GetHashCode(SourceMaterials)) * -1521134295 + EqualityComparer<IEnumerable<Media>>.Default.GetHashCode(MediaItems);
    #endregion
    #region Equals
    public virtual bool Equals(ItemFeedback? other)
    {
        // The sequences go through the default comparer, which for ordinary lists and arrays is
        // reference equality, so two feedbacks built from separate but identical lists are not
        // equal.
        return ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<string>.Default.Equals(Text, other.Text) && EqualityComparer<IEnumerable<Media>>.Default.Equals(SourceMaterials, other.SourceMaterials) && EqualityComparer<IEnumerable<Media>>.Default.Equals(MediaItems, other.MediaItems));
    }
    #endregion
    #region Clone
    /// <summary>
    /// Only references are copied, so a copy made with 'with' shares the same sequence objects as
    /// the original.
    /// </summary>
    protected ItemFeedback(ItemFeedback original)
    {
        Text = original.Text;
        SourceMaterials = original.SourceMaterials;
        MediaItems = original.MediaItems;
    }
    #endregion
    #region Constructors
    public ItemFeedback() { }
    #endregion
}
