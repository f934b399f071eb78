using System.Runtime.CompilerServices;
using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>
///     Stores the information of one row in a spreadsheet page.
/// </summary>
public abstract record Row : IEquatable<Row>
{
    /// <summary>
    ///     The header columns in this <see cref="Row" />.
    /// </summary>
    /// <returns>The header columns</returns>
    public abstract IEnumerable<string> GetHeaders();

    /// <summary>
    ///     Gets the content of this <see cref="Row" />, i.e. the columns.
    /// </summary>
    /// <returns>The columns</returns>
    public abstract IEnumerable<string> GetColumns();

    /// <summary>
    ///     Stores the name of the spreadsheet page that this <see cref="Row" /> stores information for.
    /// </summary>
    public abstract string PageName
    {
        get;
    }

    /// <inheritdoc />
    protected virtual Type EqualityContract
    {
        get
        {
            return typeof(Row);
        }
    }

    /// <inheritdoc />
    public override string ToString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("Row");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected virtual bool PrintMembers(StringBuilder builder)
    {
        // Throws InsufficientExecutionStackException instead of overflowing the stack when
        // printing nested members recurses too deeply.
        RuntimeHelpers.EnsureSufficientExecutionStack();
        builder.Append("PageName = ");
        builder.Append((object)PageName);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // Only the runtime type feeds the hash. Derived records add their own members on top, so
        // all members of a bare Row hash alike.
        return EqualityComparer<Type>.Default.GetHashCode(EqualityContract);
    }

    /// <inheritdoc />
    public virtual bool Equals(Row? other)
    {
        if ((object)this == other)
        {
            return true;
        }

        // PageName is not compared. Two Rows are equal whenever their equality contracts match.
        return (object)other != null && EqualityContract == other.EqualityContract;
    }

    /// <inheritdoc />
    protected Row(Row original)
    {
    }

    /// <summary>
    ///     Creates a new <see cref="Row" />.
    /// </summary>
    protected Row()
    {
    }
}
