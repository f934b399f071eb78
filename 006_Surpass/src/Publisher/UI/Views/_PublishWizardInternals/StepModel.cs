/*
 * Base for wizard steps, carrying a shared settings object and a flag that gates advancing.
 */
namespace Surpass.Publisher.UI.Views._PublishWizardInternals;

public abstract class StepModel : ObservableValidator
{
    private bool _canStepNext = true;

    protected StepModel(Features.Publish.PublishSettings settings, string name, string description = "")
    {
        this.Name = name;
        this.Description = description;
        this.Settings = settings;
    }

    public string Name { get; }

    public string Description { get; }

    public virtual Features.Publish.PublishSettings Settings { get; }

    public virtual void Activate()
    {
    }

    public bool CanStepNext
    {
        get => _canStepNext;
        protected set => SetProperty(ref _canStepNext, value);
    }

    /// <summary>
    /// Validates every property first, so advancing fails both when CanStepNext is false and when
    /// any validation attribute reports an error.
    /// </summary>
    public virtual bool TryStepNext()
    {
        ValidateAllProperties();
        return CanStepNext && !HasErrors;
    }
}
