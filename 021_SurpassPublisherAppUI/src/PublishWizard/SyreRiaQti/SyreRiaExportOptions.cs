/*
 * Options for the SyreRia export views, read through IOptions by ExportingOptionsStepModel. A
 * self-check requires every listed display resolution to be 640–1920 wide and 480–1080 high.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Surpass.Publisher.App.UI.PublishWizard.SyreRiaQti
{
    public class SyreRiaExportOptions : IValidatableObject
    {
        public Uri? HelpPageUri { get; set; }

        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            foreach (var resolution in DisplayResolutionOptions)
            {
                // Bounds are inclusive and each axis is checked separately. So 800x1200 yields
                // only the height error, and 2000x1200 yields both errors.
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

        public Resolution[] DisplayResolutionOptions { get; set; } = [];
    }
}
