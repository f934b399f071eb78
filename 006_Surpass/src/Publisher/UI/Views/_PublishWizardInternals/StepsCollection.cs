/*
 * Wraps a fixed step array and rejects it on construction unless it is non-null, has at least one
 * step and ends with a publishing step.
 */
using System.Collections;
using System.Collections.Generic;

namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public class StepsCollection : IEnumerable<StepModel>
{
    private readonly IEnumerable<StepModel> _steps;

    public StepsCollection(params StepModel[] steps)
    {
        // A single step passes only if it is itself the publishing step.
        if (steps is not { Length: >= 1 } || steps[^1] is not PublishStepModelBase)
        {
            throw new ArgumentException(
                $"Steps cannot be empty, the last step must inherit '{nameof(PublishStepModelBase)}'.");
        }

        _steps = steps;
    }

    public IEnumerator<StepModel> GetEnumerator()
    {
        return _steps.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return _steps.GetEnumerator();
    }
}
