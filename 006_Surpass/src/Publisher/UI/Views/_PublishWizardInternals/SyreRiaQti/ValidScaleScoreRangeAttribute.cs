/*
 * Fails ScoreScalingMin and ScoreScalingMax together when scaling is enabled and the minimum is
 * not below the maximum, reading both from the step model being validated.
 */
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals.SyreRiaQti;

[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
public class ValidScaleScoreRangeAttribute : ValidationAttribute
{
    protected override ValidationResult? IsValid(object? value, ValidationContext validationContext)
    {
        var instance = (ReportingGroupsStepModel)validationContext.ObjectInstance;

        if (instance.IsScoreScalingEnabled && instance.ScoreScalingMin >= instance.ScoreScalingMax)
        {
            var errorMessage = "The scale score range minimum must be less than the maximum";
            // Naming both members attaches the error to both fields; equal values such as 22 and
            // 22 fail.
            return new ValidationResult(errorMessage, [nameof(instance.ScoreScalingMin), nameof(instance.ScoreScalingMax)]);
        }

        return ValidationResult.Success;
    }
}
