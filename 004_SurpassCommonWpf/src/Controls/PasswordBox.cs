using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// Password box whose Password can be bound (the WPF box is sealed and its Password is no
/// dependency property): the template holds the WPF box, and the two passwords are kept equal.
/// Focus goes to the inner box.
/// </summary>
[TemplatePart(Name = "PART_PasswordBox", Type = typeof(System.Windows.Controls.PasswordBox))]
public class PasswordBox : Control
{
    public static readonly DependencyProperty PasswordProperty =
        DependencyProperty.Register(nameof(Password), typeof(string), typeof(PasswordBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnPasswordChanged));

    private System.Windows.Controls.PasswordBox? PART_PasswordBox;

    static PasswordBox()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordBox), new FrameworkPropertyMetadata(typeof(PasswordBox)));
        FocusableProperty.OverrideMetadata(typeof(PasswordBox), new FrameworkPropertyMetadata(false));
        IsTabStopProperty.OverrideMetadata(typeof(PasswordBox), new FrameworkPropertyMetadata(false));
    }

    public string Password
    {
        get => (string)GetValue(PasswordProperty);
        set => SetValue(PasswordProperty, value);
    }

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        if (PART_PasswordBox is not null)
        {
            PART_PasswordBox.PasswordChanged -= OnInnerPasswordChanged;
        }
        PART_PasswordBox = GetTemplateChild("PART_PasswordBox") as System.Windows.Controls.PasswordBox;
        if (PART_PasswordBox is not null)
        {
            PART_PasswordBox.Password = Password;
            PART_PasswordBox.PasswordChanged += OnInnerPasswordChanged;
        }
    }

    private void OnInnerPasswordChanged(object sender, RoutedEventArgs e) =>
        SetCurrentValue(PasswordProperty, PART_PasswordBox!.Password);

    private static void OnPasswordChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var box = ((PasswordBox)d).PART_PasswordBox;
        // Only a change from outside is copied in; copying the inner box's own value back would
        // move its caret to the start.
        if (box is not null && box.Password != (string?)e.NewValue)
        {
            box.Password = (string?)e.NewValue ?? string.Empty;
        }
    }

    protected override AutomationPeer OnCreateAutomationPeer() =>
        PART_PasswordBox is null ? base.OnCreateAutomationPeer() : new PasswordBoxAutomationPeer(this, PART_PasswordBox);
}
