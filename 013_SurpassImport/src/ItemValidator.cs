namespace Surpass.Import;

public class ItemValidator<T> : IItemValidator<T>, IItemValidator
    where T : Item
{
    protected const string MinimumContentMissingErrorMessage = "Items found without minimum content";

    ItemValidationResult IItemValidator.Validate(Item item)
    {
        if (item is not T typedItem)
        {
            throw new ArgumentOutOfRangeException(nameof(item));
        }

        return Validate(typedItem);
    }

    public virtual ItemValidationResult Validate(T item)
    {
        var result = new ItemValidationResult
        {
            Name = item.Name,
            RowIndex = item.RowIndex
        };

        // Note - only a single question stem is currently supported and
        // must be first so only checking the first entry is required
        bool validateQuestionMissing = StemsHaveGap(item.StemComponents) || !HasName(item) || !HasFirstQuestionStem(item);

        if (validateQuestionMissing)
        {
            var errorMessage = new ErrorMessage(ErrorLevel.Error, MinimumContentMissingErrorMessage);
            result.ValidationErrorMessages.Add(errorMessage);
        }

        return result;
    }

    private static bool HasName(T item)
        => !string.IsNullOrWhiteSpace(item.Name);

    private static bool HasFirstQuestionStem(T item)
        => !string.IsNullOrWhiteSpace(item.StemComponents[0]);

    /// <summary>
    /// A gap is a null before the last non-null entry; trailing nulls are allowed, e.g. [a, null,
    /// c] has a gap but [a, b, null] does not.
    /// </summary>
    private static bool StemsHaveGap<TSource>(IList<TSource> values)
    {
        int firstEntry = 0;

        // Find the index of the last element in the array that holds a value
        int lastValueInSet = -1;

        // Loop through the array
        for (int i = 0; i < values.Count; i++)
        {
            // for each element in the array check if it has a value
            if (values[i] != null)
            {
                // collect the last index that holds a value as we loop
                lastValueInSet = i;
            }
        }

        // This will loop through all the indexes from first to last index that holds a value
        // looks for a null value and returns true if encountered
        for (int i = firstEntry; i <= lastValueInSet; i++)
        {
            // Only null counts as a gap here; an empty string does not.
            if (values[i] is null)
            {
                return true;
            }
        }

        return false;
    }
}
