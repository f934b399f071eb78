/*
 * Adds one rule to the shared options-question checks: an either/or question has exactly one
 * correct option. The messages are then merged and de-duplicated.
 */
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public class EitherOrQuestionValidator : ItemOptionsQuestionValidator<EitherOrQuestion>
{
    public EitherOrQuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
    {
        //ctor
    }
    
    public override IEnumerable<ErrorMessage> Validate(EitherOrQuestion item, ExportSettings settings)
    {
        return base.Validate(item, settings)
            .Concat(ValidateItemOptions(item))
            .Distinct()
            .ToArray();
    }
        
    private static IEnumerable<ErrorMessage> ValidateItemOptions(EitherOrQuestion item)
    {
        // No options yields nothing here, because the base options check already reports that
        // case. Otherwise, zero correct options and two correct options both fail.
        if (!item.Options.Any()) yield break;

        if (item.Options.Where(x => x.Correct).Count() != 1) yield return new ErrorMessage(ErrorLevel.Error,
            "Answer area: EitherOr item should contain only one correct answer");
    }
}
