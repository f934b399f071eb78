/*
 * Renders an icon-font glyph as TextBlock text. Setting Icon looks up the enum member's
 * FaIconAttribute, picks one of three shared font families, and writes the glyph character,
 * rotation and flips. Rotation and the two flips feed OnTransformChanged, which drives a
 * per-instance scale-then-rotate render transform centred on the element. Because Icon writes
 * those three properties, setting Icon after Rotation or a flip replaces them with the attribute's
 * values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Surpass.Common.Wpf.Controls;

public class Fa : TextBlock
{
    public static readonly DependencyProperty IconProperty;
    public static readonly DependencyProperty RotationProperty;
    public static readonly DependencyProperty FlipHorizontalProperty;
    public static readonly DependencyProperty FlipVerticalProperty;

    /// <summary>
    /// Built once from the component library's font resources and shared by all instances;
    /// OnIconChanged picks among them by FaFamily.
    /// </summary>
    private static readonly FontFamily _soldFontFamily;
    private static readonly FontFamily _regularFontFamily;
    private static readonly FontFamily _brandsFontFamily;

    private readonly RotateTransform _rotate;
    private readonly ScaleTransform _scale;
    private readonly TransformGroup _transforms;

    static Fa()
    {
        _soldFontFamily = new FontFamily(new Uri(@"pack://application:,,,/Surpass.Common.Wpf.ComponentLibrary;component/Fonts/Fonts.PublicResources.xaml"), "Font Awesome 6 Free Solid, /Surpass.Common.Wpf.ComponentLibrary;component/Fonts/#Font Awesome 6 Free Solid");
        _regularFontFamily = new FontFamily(new Uri(@"pack://application:,,,/Surpass.Common.Wpf.ComponentLibrary;component/Fonts/Fonts.PublicResources.xaml"), "Font Awesome 6 Free Regular, /Surpass.Common.Wpf.ComponentLibrary;component/Fonts/#Font Awesome 6 Free Regular");
        _brandsFontFamily = new FontFamily(new Uri(@"pack://application:,,,/Surpass.Common.Wpf.ComponentLibrary;component/Fonts/Fonts.PublicResources.xaml"), "Font Awesome 6 Brands Regular, /Surpass.Common.Wpf.ComponentLibrary;component/Fonts/#Font Awesome 6 Brands Regular");

        // AffectsRender on each property requests a redraw when its value changes.
        IconProperty = DependencyProperty.Register("Icon", typeof(FaIcon), typeof(Fa), new FrameworkPropertyMetadata(FaIcon.None, FrameworkPropertyMetadataOptions.AffectsRender, OnIconChanged));
        RotationProperty = DependencyProperty.Register("Rotation", typeof(double), typeof(Fa), new FrameworkPropertyMetadata(0.0, FrameworkPropertyMetadataOptions.AffectsRender, OnTransformChanged));
        FlipHorizontalProperty = DependencyProperty.Register("FlipHorizontal", typeof(bool), typeof(Fa), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, OnTransformChanged));
        FlipVerticalProperty = DependencyProperty.Register("FlipVertical", typeof(bool), typeof(Fa), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender, OnTransformChanged));

        DefaultStyleKeyProperty.OverrideMetadata(typeof(Fa), new FrameworkPropertyMetadata(typeof(Fa)));
    }

    /// <summary>
    /// Scale is added before rotation, so the flip applies first and then the turn; the origin of
    /// 0.5,0.5 keeps both around the centre.
    /// </summary>
    public Fa()
    {
        _rotate = new RotateTransform();
        _scale = new ScaleTransform();
        _transforms = new TransformGroup();
        _transforms.Children.Add(_scale);
        _transforms.Children.Add(_rotate);
        RenderTransform = _transforms;
        RenderTransformOrigin = new Point(0.5, 0.5);
    }

    public FaIcon Icon
    {
        get { return (FaIcon)GetValue(IconProperty); }
        set { SetValue(IconProperty, value); }
    }

    /// <summary>
    /// Runs only when Icon changes, so the default FaIcon.None is not resolved until Icon gets
    /// another value. An unknown FaFamily throws NotSupportedException.
    /// </summary>
    private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var iconAttribute = FaIconAttribute.GetFor((FaIcon)e.NewValue);

        var fontFamily = iconAttribute.Family switch
        {
            FaFamily.Solid   => _soldFontFamily,
            FaFamily.Regular => _regularFontFamily,
            FaFamily.Brands  => _brandsFontFamily,
            _                => throw new NotSupportedException()
        };

        d.SetValue(System.Windows.Controls.TextBlock.FontFamilyProperty, fontFamily);
        // ConvertFromUtf32 turns the code point into a one- or two-char string; code points above
        // 0xFFFF give a surrogate pair.
        d.SetValue(System.Windows.Controls.TextBlock.TextProperty, char.ConvertFromUtf32(iconAttribute.Unicode));
        // Each of these writes triggers OnTransformChanged when it changes a value, which updates
        // the render transform.
        d.SetValue(RotationProperty, iconAttribute.Rotation);
        d.SetValue(FlipVerticalProperty, iconAttribute.FlipVertical);
        d.SetValue(FlipHorizontalProperty, iconAttribute.FlipHorizontal);
    }

    public double Rotation
    {
        get { return (double)GetValue(RotationProperty); }
        set { SetValue(RotationProperty, value); }
    }

    public bool FlipHorizontal
    {
        get { return (bool)GetValue(FlipHorizontalProperty); }
        set { SetValue(FlipHorizontalProperty, value); }
    }

    public bool FlipVertical
    {
        get { return (bool)GetValue(FlipVerticalProperty); }
        set { SetValue(FlipVerticalProperty, value); }
    }

    /// <summary>
    /// Reads all three current values every time, whichever one changed. Example: Rotation 90 with
    /// FlipHorizontal true gives Angle 90, ScaleX -1 and ScaleY 1.
    /// </summary>
    private static void OnTransformChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var fa = (Fa)d;
        fa._rotate.Angle = fa.Rotation;
        fa._scale.ScaleX = fa.FlipHorizontal ? -1 : 1;
        fa._scale.ScaleY = fa.FlipVertical ? -1 : 1;
    }
}
