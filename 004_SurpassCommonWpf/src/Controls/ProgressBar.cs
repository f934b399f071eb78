/*
 * Framework ProgressBar with a State value, one brush per state and a corner radius. All of these
 * are dependency properties registered in the static constructor, together with a default style
 * key for this type. The class only stores these values; nothing here maps State to a brush.
 */
using System.Windows;
using System.Windows.Media;

namespace Surpass.Common.Wpf.Controls;

public class ProgressBar : System.Windows.Controls.ProgressBar
{
    public static readonly DependencyProperty StateProperty;
    public static readonly DependencyProperty InProgressBrushProperty;
    public static readonly DependencyProperty PausedBrushProperty;
    public static readonly DependencyProperty CompletedBrushProperty;
    public static readonly DependencyProperty CornerRadiusProperty;

    static ProgressBar()
    {
        // State defaults to InProgress. All three brush defaults are the same shared Brushes.Blue,
        // so the states look alike until a style or caller sets other brushes.
        StateProperty = DependencyProperty.Register("State", typeof(ProgressState), typeof(ProgressBar), new FrameworkPropertyMetadata(ProgressState.InProgress));
        InProgressBrushProperty = DependencyProperty.Register("InProgressBrush", typeof(Brush), typeof(ProgressBar), new FrameworkPropertyMetadata(Brushes.Blue));
        PausedBrushProperty = DependencyProperty.Register("PausedBrush", typeof(Brush), typeof(ProgressBar), new FrameworkPropertyMetadata(Brushes.Blue));
        CompletedBrushProperty = DependencyProperty.Register("CompletedBrush", typeof(Brush), typeof(ProgressBar), new FrameworkPropertyMetadata(Brushes.Blue));
        // A zero radius on all corners by default.
        CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ProgressBar), new FrameworkPropertyMetadata(new CornerRadius(0)));

        // Without this override, the base ProgressBar's theme style would apply instead of one
        // keyed to this type.
        var ownerType = typeof(ProgressBar);
        DefaultStyleKeyProperty.OverrideMetadata(ownerType, new FrameworkPropertyMetadata(ownerType));
    }

    public ProgressState State
    {
        get { return (ProgressState)GetValue(StateProperty); }
        set { SetValue(StateProperty, value); }
    }

    public Brush InProgressBrush
    {
        get { return (Brush)GetValue(InProgressBrushProperty); }
        set { SetValue(InProgressBrushProperty, value); }
    }

    public Brush PausedBrush
    {
        get { return (Brush)GetValue(PausedBrushProperty); }
        set { SetValue(PausedBrushProperty, value); }
    }

    public Brush CompletedBrush
    {
        get { return (Brush)GetValue(CompletedBrushProperty); }
        set { SetValue(CompletedBrushProperty, value); }
    }

    public CornerRadius CornerRadius
    {
        get { return (CornerRadius)GetValue(CornerRadiusProperty); }
        set { SetValue(CornerRadiusProperty, value); }
    }
}
