/*
 * Converts an expanded flag into a chevron icon, pointing down when expanded and right when
 * collapsed.
 */
using Surpass.Common.Wpf.Controls;
using Surpass.Common.Wpf.Converters;
using System.Windows.Data;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

[ValueConversion(typeof(bool), typeof(FaIcon))]
public class IsExpandedToChevron : ConverterBase
{
    public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // The direct cast throws for null or for any value that is not a bool.
        return (bool)value ? FaIcon.ChevronDown : FaIcon.ChevronRight;
    }
}
