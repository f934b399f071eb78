using System.Text;

namespace Surpass.Export.Spreadsheet;

/// <summary>
///     Stores the question information, which the writer will convert into columns and store with the <see cref="Row" />
///     information.
/// </summary>
public abstract record RowQuestion : ItemRow, IEquatable<RowQuestion>
{
    /// <inheritdoc />
    protected override Type EqualityContract
    {
        // Only rows whose contract is also this type can compare equal, so a RowQuestion never
        // equals a different ItemRow type with the same shared values.
        get
        {
            return typeof(RowQuestion);
        }
    }

    /// <summary>
    ///     Specifies if the question should be randomised.
    /// </summary>
    public bool Randomise
    {
        get; init;
    }

    /// <summary>
    ///     Specifies if to export the <see cref="ItemPurpose" />.
    /// </summary>
    public bool IsPurposeSupported
    {
        get; init;
    }

    /// <summary>
    ///     Specifies the purpose of the question.
    /// </summary>
    public string ItemPurpose
    {
        get; init;
    }

    /// <summary>
    ///     Specifies if to export the <see cref="Score" />.
    /// </summary>
    public bool IsScoreSupported
    {
        get; init;
    }

    /// <summary>
    ///     Sepcifies the mark score of this <see cref="RowQuestion" />.
    /// </summary>
    public string Score
    {
        get; init;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        // The fixed type name is printed even for derived rows that do not override ToString.
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("RowQuestion");
        stringBuilder.Append(" { ");
        // PrintMembers here always returns true, so the closing brace is always preceded by a
        // space.
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <inheritdoc />
    protected override bool PrintMembers(StringBuilder builder)
    {
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("Randomise = ");
        builder.Append(Randomise.ToString());
        builder.Append(", IsPurposeSupported = ");
        builder.Append(IsPurposeSupported.ToString());
        builder.Append(", ItemPurpose = ");
        builder.Append((object)ItemPurpose);
        builder.Append(", IsScoreSupported = ");
        builder.Append(IsScoreSupported.ToString());
        builder.Append(", Score = ");
        builder.Append((object)Score);
        return true;
    }

    /// <inheritdoc />
    public override int GetHashCode()
    {
        // This hashes the same members that Equals compares, in the same order, so equal rows
        // always hash equally. Each step multiplies the running hash by the constant and adds the
        // next member's hash.
        return ((((base.GetHashCode() * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(Randomise)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(IsPurposeSupported)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(ItemPurpose)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(IsScoreSupported)) * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Score);
    }

    /// <inheritdoc />
    public virtual bool Equals(RowQuestion other)
    {
        if ((object)this == other)
        {
            return true;
        }
        // Equality is by value over the base members plus the five question members. The strings
        // compare ordinally, and null equals null.
        return (object)other != null && base.Equals((ItemRow)other) && EqualityComparer<bool>.Default.Equals(Randomise, other.Randomise) && EqualityComparer<bool>.Default.Equals(IsPurposeSupported, other.IsPurposeSupported) && EqualityComparer<string>.Default.Equals(ItemPurpose, other.ItemPurpose) && EqualityComparer<bool>.Default.Equals(IsScoreSupported, other.IsScoreSupported) && EqualityComparer<string>.Default.Equals(Score, other.Score);
    }

    /// <inheritdoc />
    protected RowQuestion(RowQuestion original)
        : base((ItemRow)original)
    {
        // A with-expression copies through here, so any member added to this record must also be
        // copied in this constructor.
        Randomise = original.Randomise;
        IsPurposeSupported = original.IsPurposeSupported;
        ItemPurpose = original.ItemPurpose;
        IsScoreSupported = original.IsScoreSupported;
        Score = original.Score;
    }

    /// <summary>
    ///     Creates a new <see cref="RowQuestion" />.
    /// </summary>
    protected RowQuestion()
    {
    }
}
