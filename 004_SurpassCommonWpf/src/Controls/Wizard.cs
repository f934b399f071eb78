using System.Collections.Specialized;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// Tab control shown as a wizard: its items are WizardSteps (other items get one as container),
/// their headers show the way through, and the Back, Next, Cancel and Complete buttons of the
/// template run the commands set on the wizard. Unless bound, Back and Next move to the step
/// before or after, Next only while the current step's CanNext is true. The wizard numbers the
/// steps from 1 (Index) and marks those before the current one as passed (IsPassed).
/// </summary>
[TemplatePart(Name = "PART_StepBackButton", Type = typeof(Button))]
[TemplatePart(Name = "PART_StepNextButton", Type = typeof(Button))]
[TemplatePart(Name = "PART_CancelButton", Type = typeof(Button))]
[TemplatePart(Name = "PART_CompleteButton", Type = typeof(Button))]
public class Wizard : TabControl
{
    public static readonly DependencyProperty StepBackCommandProperty =
        DependencyProperty.Register(nameof(StepBackCommand), typeof(ICommand), typeof(Wizard));

    public static readonly DependencyProperty StepNextCommandProperty =
        DependencyProperty.Register(nameof(StepNextCommand), typeof(ICommand), typeof(Wizard));

    public static readonly DependencyProperty CancelCommandProperty =
        DependencyProperty.Register(nameof(CancelCommand), typeof(ICommand), typeof(Wizard));

    public static readonly DependencyProperty CancelCommandParameterProperty =
        DependencyProperty.Register(nameof(CancelCommandParameter), typeof(object), typeof(Wizard));

    public static readonly DependencyProperty CompleteCommandProperty =
        DependencyProperty.Register(nameof(CompleteCommand), typeof(ICommand), typeof(Wizard));

    internal Button? PART_StepBackButton;
    internal Button? PART_StepNextButton;
    internal Button? PART_CancelButton;
    internal Button? PART_CompleteButton;

    static Wizard()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(Wizard), new FrameworkPropertyMetadata(typeof(Wizard)));
    }

    public Wizard()
    {
        // Current values: a binding or local value set later takes their place.
        SetCurrentValue(StepBackCommandProperty, new StepCommand(() => SelectedIndex--, () => SelectedIndex > 0));
        SetCurrentValue(StepNextCommandProperty, new StepCommand(() => SelectedIndex++,
            () => SelectedIndex >= 0 && SelectedIndex < Items.Count - 1 && (ContainerAt(SelectedIndex)?.CanNext ?? true)));
    }

    public ICommand StepBackCommand
    {
        get => (ICommand)GetValue(StepBackCommandProperty);
        set => SetValue(StepBackCommandProperty, value);
    }

    public ICommand StepNextCommand
    {
        get => (ICommand)GetValue(StepNextCommandProperty);
        set => SetValue(StepNextCommandProperty, value);
    }

    public ICommand CancelCommand
    {
        get => (ICommand)GetValue(CancelCommandProperty);
        set => SetValue(CancelCommandProperty, value);
    }

    public object CancelCommandParameter
    {
        get => GetValue(CancelCommandParameterProperty);
        set => SetValue(CancelCommandParameterProperty, value);
    }

    public ICommand CompleteCommand
    {
        get => (ICommand)GetValue(CompleteCommandProperty);
        set => SetValue(CompleteCommandProperty, value);
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        PART_StepBackButton = GetTemplateChild("PART_StepBackButton") as Button;
        PART_StepNextButton = GetTemplateChild("PART_StepNextButton") as Button;
        PART_CancelButton = GetTemplateChild("PART_CancelButton") as Button;
        PART_CompleteButton = GetTemplateChild("PART_CompleteButton") as Button;
    }

    protected override DependencyObject GetContainerForItemOverride() => new WizardStep();

    protected override bool IsItemItsOwnContainerOverride(object item) => item is WizardStep;

    protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
    {
        base.PrepareContainerForItemOverride(element, item);
        UpdateSteps();
    }

    protected override void OnSelectionChanged(SelectionChangedEventArgs e)
    {
        base.OnSelectionChanged(e);
        UpdateSteps();
        CommandManager.InvalidateRequerySuggested();
    }

    protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
    {
        base.OnItemsChanged(e);
        UpdateSteps();
    }

    protected override AutomationPeer OnCreateAutomationPeer() => new WizardAutomationPeer(this);

    private WizardStep? ContainerAt(int index) => ItemContainerGenerator.ContainerFromIndex(index) as WizardStep;

    private void UpdateSteps()
    {
        for (var i = 0; i < Items.Count; i++)
        {
            if (ContainerAt(i) is WizardStep step)
            {
                step.Index = i + 1;
                step.IsPassed = i < SelectedIndex;
            }
        }
    }

    /// <summary>
    /// Re-queried with the other commands (WizardStep.CanNext asks for that when it changes).
    /// </summary>
    private sealed class StepCommand(Action execute, Func<bool> canExecute) : ICommand
    {
        public event EventHandler? CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object? parameter) => canExecute();

        public void Execute(object? parameter) => execute();
    }
}
