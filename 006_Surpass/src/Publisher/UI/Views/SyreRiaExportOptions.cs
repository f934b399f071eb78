/*
 * Holds export settings and validates them through IValidatableObject, checking every configured
 * display resolution against fixed bounds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.UI.Views;
#nullable enable

/// <summary>
/// View-model representing SyreRia Export settings.
/// </summary>
public class SyreRiaExportOptions : IValidatableObject
{
    public Uri? HelpPageUri { get; set; }

    IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
    {
        // Each resolution is checked on its own, so one entry can yield two results and an empty
        // array yields none; for example, 2000x400 gives both the width message and the height
        // message.
        foreach (Features.Publish.Resolution resolution in this.DisplayResolutionOptions)
        {
            if (resolution.Width < 640 || resolution.Width > 1920)
            {
                yield return new ValidationResult("The width of the target view is specified incorrectly");
            }
            if (resolution.Height < 480 || resolution.Height > 1080)
            {
                yield return new ValidationResult("The height of the target view is specified incorrectly");
            }
        }
    }

    public Features.Publish.Resolution[] DisplayResolutionOptions { get; set; } = [];
}
