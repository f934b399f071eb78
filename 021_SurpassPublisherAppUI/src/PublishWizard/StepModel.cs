/*
 * Base for wizard steps: holds a name, description and the shared PublishSettings, and uses
 * ObservableValidator's data-annotation checks to decide whether the wizard may advance.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    public abstract class StepModel : ObservableValidator
    {
        private bool _canStepNext = true;

        protected StepModel(PublishSettings settings, string name, string description = "")
        {
            Name = name;
            Description = description;
            Settings = settings;
        }

        public string Name { get; }
        public string Description { get; }

        public virtual PublishSettings Settings { get; }

        public virtual void Activate() { }

        public bool CanStepNext
        {
            get => _canStepNext;
            protected set => SetProperty(ref _canStepNext, value);
        }

        public virtual bool TryStepNext()
        {
            // Validates every annotated property first so errors show in the view; stepping is
            // allowed only when CanStepNext is true and no errors remain.
            ValidateAllProperties();
            return CanStepNext && !HasErrors;
        }
    }
}
