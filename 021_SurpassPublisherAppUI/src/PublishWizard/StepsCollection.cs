/*
 * Fixed, enumerable list of wizard steps that checks at construction that there is at least one
 * step and that the last one is a publish step.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public class StepsCollection : IEnumerable<StepModel>
    {
        private readonly IEnumerable<StepModel> _steps;
        
        public StepsCollection(params StepModel[] steps)
        {
            // A null array also fails this check, since steps?.Length is then null and null >= 1
            // is false.
            if (steps?.Length >= 1 && steps[^1] is PublishStepModelBase)
                _steps = steps;
            else
                throw new ArgumentException($"Steps cannot be empty, the last step must inherit '{nameof(PublishStepModelBase)}'.");
        }

        public IEnumerator<StepModel> GetEnumerator() => _steps.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _steps.GetEnumerator();
    }
}
