/*
 * Checks that the minimum of an enabled score-scaling range is below its maximum, and attaches any
 * error to both fields.
 */
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti;

public class ValidScaleScoreRangeAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(
        object? value,
        ValidationContext validationContext)
    {
        var model = (ReportingGroupsStepModel)validationContext.ObjectInstance;
        // Equal bounds fail, so a min of 10 with a max of 10 is rejected, while disabled scaling
        // skips the check.
        if (!model.IsScoreScalingEnabled || model.ScoreScalingMin < model.ScoreScalingMax)
        {
            return ValidationResult.Success;
        }
        return new ValidationResult(
            errorMessage: $"The scale score range minimum must be less than the maximum",
            memberNames: new[]
            {
                nameof(model.ScoreScalingMin),
                nameof(model.ScoreScalingMax)
            });
    }
}
