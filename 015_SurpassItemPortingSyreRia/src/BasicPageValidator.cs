/*
 * Adds to the inherited item checks a pass over a page's additional info. When the item implements
 * IHasAdditionalInfo, each non-null AdditionalHtmlText and AdditionalMathMl value goes through
 * ValidateHtml with the target platform and a shared component name, and the resulting messages
 * join the base ones.
 */
namespace Surpass.ItemPorting.SyreRia;

public class BasicPageValidator<T> : ItemValidator<T>
    where T : BasicPage
{
    public BasicPageValidator(IHtmlValidator htmlValidator)
        : base(htmlValidator)
    {
    }

    public override IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
    {
        // Distinct drops repeats, such as identical messages from both fields, and ToArray runs
        // the lazy checks once.
        return base.Validate(item, settings)
            .Concat(ValidateAdditionalInfo(item, settings))
            .Distinct()
            .ToArray();
    }

    private IEnumerable<ErrorMessage> ValidateAdditionalInfo(T item, ExportSettings settings)
    {
        IEnumerable<ErrorMessage> errorMessages = Array.Empty<ErrorMessage>();

        if (item is IHasAdditionalInfo questionArea)
        {
            var componentName = "Question area, additional info";

            if (questionArea.AdditionalHtmlText != null)
            {
                errorMessages = errorMessages.Concat(ValidateHtml(questionArea.AdditionalHtmlText, settings.TargetPlatform, componentName));
            }

            if (questionArea.AdditionalMathMl != null)
            {
                errorMessages = errorMessages.Concat(ValidateHtml(questionArea.AdditionalMathMl, settings.TargetPlatform, componentName));
            }
        }

        return errorMessages;
    }
}
