using System.Windows.Input;
using System.Collections.Generic;
using System.ComponentModel;
using Surpass.Publisher.UI.Views._PublishWizardInternals;
using Surpass.Publisher.Features.Publish;

namespace Surpass.Publisher.UI.Views;

public class PublishWizardViewModel : ObservableObject, IDisposable
{
    private readonly _PublishWizardInternals.IStepsFactory _stepsFactory;
    private readonly IViewRouter _router;
    private IList<StepModel> _steps = new List<StepModel>();
    private StepModel _activeDialogStep = default!;

    private EventHandler? _onFormatChanged;

    /// <summary>
    /// Initializes a new instance of the <see cref="PublishWizardViewModel"/> class.
    /// </summary>
    public PublishWizardViewModel(
        _PublishWizardInternals.IStepsFactory stepsFactory,
        IViewRouter router)
    {
        _stepsFactory = stepsFactory;
        _router = router;

        StepBackCommand = new RelayCommand(StepBack, CanStepBack);
        StepNextCommand = new RelayCommand(StepNext, CanStepNext);
        PublishCommand = new AsyncRelayCommand(PublishAsync, CanPublish);
        // Watching IsRunning lets Back and Cancel be disabled while publishing and re-enabled when
        // it finishes.
        PublishCommand.PropertyChanged += OnPublishCommandIsRunningChanged;

        // The cancel command signals the token passed to PublishAsync; it does nothing unless a
        // publish is running.
        StopPublishingCommand = PublishCommand.CreateCancelCommand();
        CancelCommand = new RelayCommand<IClosable?>(Cancel, CanCancel);
    }

    /// <summary>
    /// Initializes the view model for a publishing process by configuring the publishing steps based on the provided
    /// items and format.
    /// </summary>
    /// <remarks>This method sets up the publishing steps according to the specified parameters and updates the
    /// internal state to reflect the new configuration. It also subscribes to format change events to ensure the
    /// publishing workflow responds to user selections.</remarks>
    /// <param name="items">The collection of publishing items to include in the publishing process. Cannot be null.</param>
    /// <param name="scoredItemsIds">The collection of IDs representing items that are considered scored.</param>
    /// <param name="itemsReferences">The collection of references to items that may be included in the publishing process.</param>
    /// <param name="packageFilePath">The file path to the package that will be created for publishing. Defaults to an empty string if not
    /// specified.</param>
    /// <param name="format">The format to use when publishing the items. Determines how the items are converted and packaged for
    /// publication.</param>
    public void InitializeToPublishItems(
        IEnumerable<PublishingItem> items,  
        IEnumerable<long> scoredItemsIds, 
        IEnumerable<ItemReference> itemsReferences,
        string packageFilePath = "",
        PublishFormat format = PublishFormat.SyreRiaQtiItems)
    {
        _PublishWizardInternals.StepsCollection stepsCollection = _stepsFactory.BuildItemsPublishSteps(
            format: format,
            packageFilePath: packageFilePath,
            items: items,
            scoredItemsIds: scoredItemsIds,
            itemsReferences: itemsReferences
            );

        var steps = new List<StepModel>();
        steps.AddRange(stepsCollection);

        SetSteps(steps.ToArray());

        SubscribeToFormatChanged();

        // Does nothing when the current steps have no exporting-options step or no handler is
        // held.
        void UnsubscribeFromFormatChanged()
        {
            ExportingOptionsStepModelBase? exportingOptionsStepModelBase = _steps.OfType<ExportingOptionsStepModelBase>().FirstOrDefault();
            if (exportingOptionsStepModelBase is null || _onFormatChanged is null)
            {
                return;
            }

            exportingOptionsStepModelBase.SelectedPublishFormatChanged -= _onFormatChanged;
            _onFormatChanged = null;
        }

        // Only the first exporting-options step is watched; when there is none, format changes
        // cannot trigger a rebuild.
        void SubscribeToFormatChanged()
        {
            ExportingOptionsStepModelBase? stepModel = _steps.OfType<ExportingOptionsStepModelBase>().FirstOrDefault();
            if (stepModel is null)
            {
                return;
            }

            // The handler captures the original items, scored IDs and references, so a rebuild
            // keeps them and takes only the new path and format from the step.
            _onFormatChanged = (sender, e) =>
            {
                // Unsubscribe before rebuilding, because the rebuild subscribes again and the old
                // step would otherwise keep raising into a stale handler.
                UnsubscribeFromFormatChanged();
                // Changing format rebuilds the whole step list, since different formats can
                // produce different steps; the wizard returns to the first step.
                InitializeToPublishItems(
                    items: items,
                    scoredItemsIds: scoredItemsIds,
                    itemsReferences: itemsReferences,
                    packageFilePath: stepModel.PackageFilePath,
                    format: stepModel.SelectedPublishFormat.Value);
            };

            stepModel.SelectedPublishFormatChanged += _onFormatChanged;
        }
    }

    /// <summary>
    /// Initializes the view model to publish a specified adaptive test using a stepwise configuration process.
    /// </summary>
    /// <remarks>Call this method to configure the view model for publishing an adaptive test. The method 
    /// overrides any previous publish steps and sets up the publishing workflow according to the specified test and
    /// package file path. This method should be called before initiating the actual publish operation.</remarks>
    /// <param name="test">The adaptive test content to be published. This parameter cannot be null.</param>
    /// <param name="packageFilePath">The file path to the package that will be published with the test. Defaults to an empty string.</param>
    public void InitializeToPublishAdaptiveTest(AdaptiveTestContent test, string packageFilePath = "")
    {
        StepsCollection stepsCollection = _stepsFactory.BuildAdaptiveTestPublishSteps(test, packageFilePath);

        var steps = new List<StepModel>();
        steps.AddRange(stepsCollection);

        SetSteps(steps.ToArray());
    }

    public IEnumerable<StepModel> Steps => _steps;

    /// <summary>
    /// Sets the collection of steps to be displayed in the wizard and activates the first step.
    /// </summary>
    /// <remarks>This method replaces any existing steps with the provided array and updates the wizard to
    /// reflect the new configuration. The first step in the array will become the active step after this operation.
    /// Change notifications are raised for bound properties to ensure UI updates.</remarks>
    /// <param name="value">An array of StepModel instances representing the steps to include in the wizard. The array must not be null and
    /// should contain at least one step. The first step in the array will be activated after assignment.</param>
    private void SetSteps(StepModel[] value)
    {
        // Publishing an empty list first makes bound views drop the old steps before the new ones
        // arrive.
        IList<StepModel> previousSteps = _steps;
        _steps = [];
        OnPropertyChanged(nameof(Steps));

        // Old steps are detached so they stop raising StepNext notifications once they are
        // replaced.
        foreach (StepModel stepModel in previousSteps)
        {
            stepModel.PropertyChanged -= OnStepCanStepNextChanged;
        }

        _steps = value;
        foreach (StepModel stepModel in _steps)
        {
            stepModel.PropertyChanged += OnStepCanStepNextChanged;
        }

        OnPropertyChanged(nameof(Steps));
        // Throws if the array is empty; StepsCollection guarantees at least one step, so this
        // holds for both initializers.
        ActiveStep = Steps.First();
    }

    public StepModel ActiveStep
    {
        get => _activeDialogStep;
        private set
        {
            // Activate runs before the property is set, so the step's state is ready when the view
            // first shows it.
            value.Activate();
            SetProperty(ref _activeDialogStep, value);

            // Every navigation command depends on ActiveStep, so all three are re-queried on each
            // change.
            StepBackCommand.NotifyCanExecuteChanged();
            StepNextCommand.NotifyCanExecuteChanged();
            PublishCommand.NotifyCanExecuteChanged();
        }
    }

    public IRelayCommand StepBackCommand { get; }

    /// <summary>
    /// Determines whether the user can navigate to the previous step in the wizard.
    /// </summary>
    /// <returns>true if the user can move back to the previous step; otherwise, false.</returns>
    private bool CanStepBack()
    {
        // Back is disabled on the first step and while publishing, which also keeps StepBack from
        // indexing -1.
        return ActiveStep != Steps.First() && !PublishCommand.IsRunning;
    }

    /// <summary>
    /// Navigates to the previous step in the dialog workflow, updating the active step to the prior item in the list.
    /// </summary>
    /// <remarks>This method updates the ActiveStep property to reflect the previous step in the sequence.
    /// Ensure that a step exists before calling this method to avoid exceptions due to out-of-range access.</remarks>
    private void StepBack()
    {
        int activeStepIndex = _steps.IndexOf(ActiveStep);
        ActiveStep = _steps[activeStepIndex - 1];
    }

    public IRelayCommand StepNextCommand { get; }

    /// <summary>
    /// Determines whether the user can navigate to the next step in the dialog sequence.
    /// </summary>
    /// <returns>true if the current step allows advancing; otherwise, false.</returns>
    private bool CanStepNext()
    {
        return ActiveStep.CanStepNext;
    }

    /// <summary>
    /// Advances the workflow to the next step if the current step's validation succeeds.
    /// </summary>
    private void StepNext()
    {
        // The index is read before TryStepNext, which may validate and change the step's state.
        int activeStepIndex = _steps.IndexOf(ActiveStep);
        if (ActiveStep.TryStepNext())
        {
            // No bounds check here; the last step is always a publish step, and that step's
            // CanStepNext is false while publishing.
            ActiveStep = _steps[activeStepIndex + 1];
        }
    }

    public IAsyncRelayCommand PublishCommand { get; }

    /// <summary>
    /// Determines whether publishing is currently enabled based on the active step in the wizard.
    /// </summary>
    /// <remarks>Publishing is only allowed when the active step is of a type that derives from
    /// PublishStepModelBase.</remarks>
    /// <returns>true if the active step allows publishing; otherwise, false.</returns>
    private bool CanPublish()
    {
        return ActiveStep is PublishStepModelBase;
    }

    private async Task PublishAsync(CancellationToken cancellationToken)
    {
        // The cast holds because CanPublish allows execution only when the active step is a
        // publish step.
        PublishStepModelBase step = (PublishStepModelBase)ActiveStep;
        try
        {
            await step.PublishAsync(cancellationToken);
        }
        catch (OperationCanceledException)
        {
        }
        catch (AppException e)
        {
            // Only AppException is shown to the user; any other exception reaches the async
            // command unhandled.
            _router.ShowErrorDialog(e.Message);
        }
    }

    /// <summary>
    /// Handles changes to the publish command's running state and updates the associated UI controls accordingly.
    /// </summary>
    /// <remarks>This method ensures that control states remain synchronized with the publishing process. It
    /// should be called in response to property change notifications from the publish command.</remarks>
    /// <param name="sender">The source of the property change event. Typically the command whose state has changed.</param>
    /// <param name="e">The event data containing information about which property has changed.</param>
    private void OnPublishCommandIsRunningChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(IAsyncRelayCommand.IsRunning))
        {
            StepBackCommand.NotifyCanExecuteChanged();
            CancelCommand.NotifyCanExecuteChanged();
        }
    }

    public ICommand StopPublishingCommand { get; }

    public IRelayCommand CancelCommand { get; }

    /// <summary>
    /// Determines whether the specified window can be canceled based on the current publish operation status.
    /// </summary>
    /// <param name="window">The window to evaluate for cancellation eligibility. May be null if no window is specified.</param>
    /// <returns>true if the window can be canceled; otherwise, false.</returns>
    private bool CanCancel(IClosable? window)
    {
        return !PublishCommand.IsRunning;
    }

    /// <summary>
    /// Closes the specified window if it is not null.
    /// </summary>
    /// <param name="window">The window to close. If null, no action is taken.</param>
    private void Cancel(IClosable? window)
    {
        window?.Close();
    }

    /// <summary>
    /// Handles changes to the step's ability to advance and notifies the next step command when the state updates.
    /// </summary>
    /// <remarks>This method should be called in response to property change events on a step object. It
    /// ensures that the UI controls reflecting the step's status remain synchronized with its current state.</remarks>
    /// <param name="sender">The source object that raised the property change event. Typically, this is the step instance whose
    /// CanStepNext property has changed.</param>
    /// <param name="e">The event data containing information about the property that changed.</param>
    private void OnStepCanStepNextChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == nameof(StepModel.CanStepNext))
        {
            StepNextCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// Cancels any pending publish operations and releases resources used by the object.
    /// </summary>
    /// <remarks>Call this method when the object is no longer needed to ensure that any ongoing asynchronous
    /// operations are properly terminated. After calling Dispose, the object should not be used.</remarks>
    void IDisposable.Dispose()
    {
        // Cancels a running publish so it cannot continue after the wizard is disposed.
        PublishCommand.Cancel();

        GC.SuppressFinalize(this);
    }
}
