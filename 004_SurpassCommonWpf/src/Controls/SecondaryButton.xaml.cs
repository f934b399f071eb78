/*
 * Defines a public ButtonColorTheme enum with two values, Primary and Blue.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using System.Windows;

namespace Surpass.Common.Wpf.Controls;

public enum ButtonColorTheme
{
    Primary,
    Blue
}
