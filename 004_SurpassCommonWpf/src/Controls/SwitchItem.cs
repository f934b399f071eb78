using System.Windows.Controls;

namespace Surpass.Common.Wpf.Controls;

/// <summary>
/// The container of one option of a Switch.
/// </summary>
public class SwitchItem : ListBoxItem
{
}
