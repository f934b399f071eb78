/*
 * Extends the inherited item checks with HTML checks on a page's additional info, when the page
 * implements IHasAdditionalInfo. Validate appends those messages to the base results, drops
 * repeats with Distinct and materializes everything with ToArray, so the lazy sequences run once.
 */
using System.Collections.Generic;
using System.Linq;
using HtmlAgilityPack;
using JetBrains.Annotations;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public class BasicPageValidator<T> : ItemValidator<T> where T : BasicPage
{
    public BasicPageValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
    {
        //ctor    
    }
    
    public override IEnumerable<ErrorMessage> Validate(T item, ExportSettings settings)
    {
        return base.Validate(item, settings)
            .Concat(ValidateAdditionalInfo(item, settings))
            .Distinct()
            .ToArray();
    }
    
    private IEnumerable<ErrorMessage> ValidateAdditionalInfo(T item, ExportSettings settings)
    {
        IEnumerable<ErrorMessage> errors = [];

        // Pages without additional info add nothing. Each non-null field, HTML text or MathML, is
        // checked separately under the same component name.
        if (item is IHasAdditionalInfo info)
        {
            const string componentName = "Question area, additional info";
            if (info.AdditionalHtmlText != null)
                errors = errors.Concat(ValidateHtml(info.AdditionalHtmlText, settings.TargetPlatform, componentName));

            if (info.AdditionalMathMl != null)
                errors = errors.Concat(ValidateHtml(info.AdditionalMathMl, settings.TargetPlatform, componentName));
        }

        return errors;
    }
}
