/*
 * Holds a single numeric Id for an assistive media entry and gives it value semantics: two
 * instances are equal only when they have the same runtime type and the same Id, and the hash
 * mixes those same two values.
 */
using System.Text;

// Null class reprisenting <AssistiveMedia xmlns="http://www.imsglobal.org/xsd/ims_qtiasiv1p2"/> which is never used
// https://www.imsglobal.org/question/qtiv1p2/imsqti_asi_v1p2.html#element10163
namespace Surpass.Export.SyreRia;
public record AssistiveMedia : IEquatable<AssistiveMedia>
{
    public long Id { get; set; }

    #region ToString
    public override string ToString()
    {
        var sb = new StringBuilder();
        _ = sb.Append("AssistiveMedia");
        _ = sb.Append(" { ");
        // PrintMembers always returns true, so a space is always added before the closing brace;
        // an Id of 5 prints as "AssistiveMedia { Id = 5 }".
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
        builder.Append("Id = ");
        builder.Append(Id.ToString());
        return true;
    }
    #endregion
    #region GetHashCode
    /// <summary>
    /// The multiplication can overflow, and outside a checked context it wraps around.
    /// </summary>
    public override int GetHashCode() => (EqualityComparer<Type>.Default.GetHashCode(EqualityContract) * -1521134295) + EqualityComparer<long>.Default.GetHashCode(Id);
    #endregion
    #region Equals
    public virtual bool Equals(AssistiveMedia? other) => ReferenceEquals(this, other) || (other is not null && EqualityContract == other.EqualityContract && EqualityComparer<long>.Default.Equals(Id, other.Id));
    #endregion
    #region Clone
    protected AssistiveMedia(AssistiveMedia original)
    {
        Id = original.Id;
    }
    #endregion
    #region Constructors
    public AssistiveMedia() { }
    #endregion
}
