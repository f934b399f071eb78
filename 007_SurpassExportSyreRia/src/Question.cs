using System.Text;

namespace Surpass.Export.SyreRia;
/// <summary>
/// Derived question records inherit value equality from here. Any property added must also be added
/// to PrintMembers, GetHashCode, Equals and the copy constructor, or comparisons and
/// with-expressions will drop it.
/// </summary>
public abstract record Question : Item, IEquatable<Question>
{
    public ItemPurpose ItemPurpose { get; init; }
    public int Mark { get; init; }
    public MarkingType MarkingType { get; init; }

    // The record diverts from the source document in that a null id is used rather than a zero value
    // This is to support recent commliits which allow the Marking Scheme to be updated even after an Export has been exported and imported into TestCMS
    // Updating ensures that in such instances the correct Id is used rather than Zero still
    public int? MarkingSchemeFileId { get; init; }
    public bool IsSurvey { get; init; }
    public ItemFeedback GeneralFeedback { get; init; }

    // This element has no impact (and is not exported) if NoFeedback = true (in stem element)
    // Also stem element needs Resource element defined
    public ItemFeedback CorrectFeedback { get; init; }

    // This element has no impact (and is not exported) if NoFeedback = true (in stem element)
    // Also stem element needs Resource element defined
    public ItemFeedback IncorrectFeedback { get; init; }

    // All of the instances in CSharpCsv are NullObjects
    public AssistiveMedia AssistiveMedia { get; init; }

    /// <summary>
    /// Settable and part of equality, so changing it on a record already used as a hash key changes
    /// its hash code.
    /// </summary>
    public override bool IsScored { get; set; } = true;

    #region ToString
    public override string ToString()
    {
        StringBuilder stringBuilder = new("Question");
        stringBuilder.Append(" { ");
        if (PrintMembers(stringBuilder))
        {
            stringBuilder.Append(' ');
        }
        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }
    protected override bool PrintMembers(StringBuilder builder)
    {
        // Separator only when Item printed something, so the member list never starts with a
        // comma.
        if (base.PrintMembers(builder))
        {
            builder.Append(", ");
        }
        builder.Append("ItemPurpose = ");
        builder.Append(ItemPurpose.ToString());
        builder.Append(", Mark = ");
        builder.Append(Mark.ToString());
        builder.Append(", MarkingType = ");
        builder.Append(MarkingType.ToString());
        builder.Append(", MarkingSchemeFileId = ");
        // A null id prints as nothing, giving "MarkingSchemeFileId = , IsSurvey = ...".
        builder.Append(MarkingSchemeFileId.ToString());
        builder.Append(", IsSurvey = ");
        builder.Append(IsSurvey.ToString());
        builder.Append(", GeneralFeedback = ");
        // Feedback and media are printed through their own ToString, nesting their braces inside
        // this text.
        builder.Append(GeneralFeedback);
        builder.Append(", CorrectFeedback = ");
        builder.Append(CorrectFeedback);
        builder.Append(", IncorrectFeedback = ");
        builder.Append(IncorrectFeedback);
        builder.Append(", AssistiveMedia = ");
        builder.Append(AssistiveMedia);
        return true;
    }
    #endregion
    #region GetHashCode
    public override int GetHashCode()
    {
        // Members are combined in the same order as Equals. The multiplications are expected to
        // overflow and wrap, so this must run unchecked.
        return (((((((((base.GetHashCode() * -1521134295 + EqualityComparer<ItemPurpose>.Default.GetHashCode(ItemPurpose)) * -1521134295 + EqualityComparer<int>.Default.GetHashCode(Mark)) * -1521134295 + EqualityComparer<MarkingType>.Default.GetHashCode(MarkingType)) * -1521134295 + EqualityComparer<int?>.Default.GetHashCode(MarkingSchemeFileId)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(IsSurvey)) * -1521134295 + EqualityComparer<ItemFeedback>.Default.GetHashCode(GeneralFeedback)) * -1521134295 + EqualityComparer<ItemFeedback>.Default.GetHashCode(CorrectFeedback)) * -1521134295 + EqualityComparer<ItemFeedback>.Default.GetHashCode(IncorrectFeedback)) * -1521134295 + EqualityComparer<AssistiveMedia>.Default.GetHashCode(AssistiveMedia)) * -1521134295 + EqualityComparer<bool>.Default.GetHashCode(IsScored);
    }
    #endregion
    #region Equals
    public virtual bool Equals(Question? other)
    {
        // other is dereferenced once base.Equals succeeds, so that call must return false for
        // null.
        return ReferenceEquals(this, other) || (base.Equals(other) && EqualityComparer<ItemPurpose>.Default.Equals(ItemPurpose, other.ItemPurpose) && EqualityComparer<int>.Default.Equals(Mark, other.Mark) && EqualityComparer<MarkingType>.Default.Equals(MarkingType, other.MarkingType) && EqualityComparer<int?>.Default.Equals(MarkingSchemeFileId, other.MarkingSchemeFileId) && EqualityComparer<bool>.Default.Equals(IsSurvey, other.IsSurvey) && EqualityComparer<ItemFeedback>.Default.Equals(GeneralFeedback, other.GeneralFeedback) && EqualityComparer<ItemFeedback>.Default.Equals(CorrectFeedback, other.CorrectFeedback) && EqualityComparer<ItemFeedback>.Default.Equals(IncorrectFeedback, other.IncorrectFeedback) && EqualityComparer<AssistiveMedia>.Default.Equals(AssistiveMedia, other.AssistiveMedia) && EqualityComparer<bool>.Default.Equals(IsScored, other.IsScored));
    }
    #endregion
    #region Clone
    /// <summary>
    /// References are copied, so a with-expression clone shares its feedback and media objects with
    /// the original.
    /// </summary>
    protected Question(Question original) : base(original)
    {
        ItemPurpose = original.ItemPurpose;
        Mark = original.Mark;
        MarkingType = original.MarkingType;
        MarkingSchemeFileId = original.MarkingSchemeFileId;
        IsSurvey = original.IsSurvey;
        GeneralFeedback = original.GeneralFeedback;
        CorrectFeedback = original.CorrectFeedback;
        IncorrectFeedback = original.IncorrectFeedback;
        AssistiveMedia = original.AssistiveMedia;
        IsScored = original.IsScored;
    }
    #endregion
    #region Constructors
    /// <summary>
    /// Protected so only derived records construct it; required members come through object
    /// initializers.
    /// </summary>
    protected Question() { }
    #endregion
}
