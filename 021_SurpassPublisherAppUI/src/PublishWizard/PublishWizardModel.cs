/*
 * Drives a step-by-step publish wizard. A factory builds the ordered step list, SetSteps installs
 * it and makes the first step active, and the back, next, publish, stop and cancel commands move
 * through that list or act on it. Next asks the active step to TryStepNext before it advances, and
 * Publish runs only when the active step is a publish step. Command availability is re-checked
 * when the active step changes, when a step raises a CanStepNext change, and when the publish
 * command starts or stops running. For item publishing, choosing another format on the exporting
 * options step rebuilds the whole step list for that format.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Surpass.Publisher.App.UI.PublishWizard
{
    /// <summary>
    /// Publish wizard, presentation model.
    /// </summary>
    public class PublishWizardModel : ObservableObject, IDisposable
    {
        private readonly IStepsFactory _stepsFactory;
        private readonly IViewRouter _router;
        private StepModel _activeDialogStep;
        /// <summary>
        /// Starts as an empty list so Steps is never null before initialization; SetSteps replaces
        /// it as a whole.
        /// </summary>
        private IList<StepModel> _steps = [];
        /// <summary>
        /// Holds the format-change handler attached to the current exporting options step, so it
        /// can be detached before the steps are rebuilt.
        /// </summary>
        private EventHandler _onFormatChanged;

        public PublishWizardModel(IStepsFactory stepsFactory, IViewRouter router)
        {
            _stepsFactory = stepsFactory;
            _router = router;
            StepBackCommand = new RelayCommand(StepBack, CanStepBack);
            StepNextCommand = new RelayCommand(StepNext, CanStepNext);
            PublishCommand = new AsyncRelayCommand(PublishAsync, CanPublish);
            // Watches IsRunning on the publish command so Back and Cancel can be re-checked when
            // publishing starts and stops.
            PublishCommand.PropertyChanged += OnPublishCommandIsRunningChanged;
            // Stop cancels the token that the toolkit passes to PublishAsync.
            StopPublishingCommand = PublishCommand.CreateCancelCommand();
            CancelCommand = new RelayCommand<IClosable>(Cancel, CanCancel);
        }

        public void InitializeToPublishItems(
            IEnumerable<PublishingItem> items,
            IEnumerable<long> scoredItemsIds,
            string packageFilePath = "",
            PublishFormat format = PublishFormat.SyreRiaQti)
        {
            // The factory throws NotSupportedException for a format it does not handle.
            var steps = _stepsFactory.BuildItemsPublishSteps(format, packageFilePath, items, scoredItemsIds);

            var ss = new List<StepModel>();
            ss.AddRange(steps);
            SetSteps(ss.ToArray());

            // Runs after SetSteps so the handler attaches to the exporting step of the list that
            // was just built.
            SubscribeToFormatChanged();

            void UnsubscribeFromFormatChanged()
            {
                var exportingsStep = _steps.OfType<ExportingOptionsStepModelBase>().FirstOrDefault();

                if (exportingsStep is null || _onFormatChanged is null)
                {
                    return;
                }

                exportingsStep.SelectedPublishFormatChanged -= _onFormatChanged;
                _onFormatChanged = null;
            }

            void SubscribeToFormatChanged()
            {
                var exportingsStep = _steps.OfType<ExportingOptionsStepModelBase>().FirstOrDefault();

                if (exportingsStep is null)
                {
                    return;
                }

                // The lambda captures the original items and scored ids, so a rebuild keeps the
                // same selection and takes only the package path and format from the step.
                _onFormatChanged = (sender, args) =>
                {
                    // Detaches first so the handler stays on one step only; the recursive call
                    // then subscribes to the exporting step of the new list.
                    UnsubscribeFromFormatChanged();
                    InitializeToPublishItems(items, scoredItemsIds, exportingsStep.PackageFilePath, exportingsStep.SelectedPublishFormat!.Value);
                };
                exportingsStep.SelectedPublishFormatChanged += _onFormatChanged;
            }
        }

        /// <summary>
        /// Adaptive test steps are built once, with no format-change subscription.
        /// </summary>
        public void InitializeToPublishAdaptiveTest(AdaptiveTestContent test, string packageFilePath = "")
        {
            var steps = _stepsFactory.BuildAdaptiveTestPublishSteps(test, packageFilePath);

            var ss = new List<StepModel>();
            ss.AddRange(steps);
            SetSteps(ss.ToArray());
        }

        public IEnumerable<StepModel> Steps => _steps;

        /// <summary>
        /// Raises Steps changed with an empty list and then again with the new list, then activates
        /// the first step; an empty array makes First() throw.
        /// </summary>
        private void SetSteps(StepModel[] value)
        {
            _steps = [];
            OnPropertyChanged(nameof(Steps));

            foreach (var step in _steps)
            {
                step.PropertyChanged -= OnStepCanStepNextChanged;
            }

            _steps = value;

            foreach (var step in _steps)
            {
                // Each step's PropertyChanged is routed to OnStepCanStepNextChanged so the Next
                // command follows the step's CanStepNext.
                step.PropertyChanged += OnStepCanStepNextChanged;
            }

            OnPropertyChanged(nameof(Steps));
            ActiveStep = Steps.First();
        }

        public StepModel ActiveStep
        {
            get => _activeDialogStep;
            private set
            {
                // Activate is called on the new step before it becomes ActiveStep; all three
                // commands are then re-checked because each depends on the active step.
                value.Activate();
                SetProperty(ref _activeDialogStep, value);
                StepBackCommand.NotifyCanExecuteChanged();
                StepNextCommand.NotifyCanExecuteChanged();
                PublishCommand.NotifyCanExecuteChanged();
            }
        }

        public IRelayCommand StepBackCommand { get; }

        /// <summary>
        /// Back is disabled on the first step and while publishing runs.
        /// </summary>
        private bool CanStepBack() => Equals(ActiveStep, Steps.First()) is false && PublishCommand.IsRunning is false;

        private void StepBack()
        {
            var index = _steps.IndexOf(ActiveStep);
            ActiveStep = _steps[index - 1];
        }

        public IRelayCommand StepNextCommand { get; }

        private bool CanStepNext() => ActiveStep.CanStepNext;

        private void StepNext()
        {
            var index = _steps.IndexOf(ActiveStep);

            // When TryStepNext returns false, the active step stays the same.
            if (ActiveStep.TryStepNext())
            {
                ActiveStep = _steps[index + 1];
            }
        }

        public IAsyncRelayCommand PublishCommand { get; }

        /// <summary>
        /// Publish is available only when the active step is a publish step, which is the last step
        /// in every list the factory builds.
        /// </summary>
        private bool CanPublish() => ActiveStep is PublishStepModelBase;

        /// <summary>
        /// A cancellation from Stop ends quietly and an AppException message is shown in an error
        /// dialog; any other exception reaches the async command.
        /// </summary>
        private async Task PublishAsync(CancellationToken cancellationToken)
        {
            var publishStep = (PublishStepModelBase)ActiveStep;

            try
            {
                await publishStep.PublishAsync(cancellationToken);
            }
            catch (OperationCanceledException)
            {
                // Swallow cancellation exception
            }
            catch (AppException exception)
            {
                _router.ShowErrorDialog(exception.Message);
            }
        }

        private void OnPublishCommandIsRunningChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName is nameof(PublishCommand.IsRunning))
            {
                StepBackCommand.NotifyCanExecuteChanged();
                CancelCommand.NotifyCanExecuteChanged();
            }
        }

        public ICommand StopPublishingCommand { get; }

        public IRelayCommand CancelCommand { get; }

        /// <summary>
        /// The window cannot be closed while publishing runs.
        /// </summary>
        private bool CanCancel(IClosable window) => PublishCommand.IsRunning is false;

        private void Cancel(IClosable window)
        {
            // With a null window, nothing is closed.
            if (window is not null)
            {
                window.Close();
            }
        }

        private void OnStepCanStepNextChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only CanStepNext changes re-query the Next command; other step property changes are
            // ignored here.
            if (e.PropertyName is nameof(StepModel.CanStepNext))
            {
                StepNextCommand.NotifyCanExecuteChanged();
            }
        }

        void IDisposable.Dispose()
        {
            // Disposal cancels a publish that is still running.
            PublishCommand.Cancel();
            GC.SuppressFinalize(this);
        }
    }
}
