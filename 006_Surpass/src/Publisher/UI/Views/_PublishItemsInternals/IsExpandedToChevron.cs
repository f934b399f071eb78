/*
 * Converts a boolean expanded flag to a chevron icon: true gives ChevronDown and false gives
 * ChevronUp; a non-boolean value throws on the cast.
 */
using Surpass.Common.Wpf.Controls;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    [System.Windows.Data.ValueConversion(typeof(bool), typeof(FaIcon))]
    public class IsExpandedToChevron : Common.Wpf.Converters.ConverterBase
    {
        public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return (bool)value ? FaIcon.ChevronDown : FaIcon.ChevronUp;
        }
    }
}
