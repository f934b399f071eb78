/*
 * Maps a bool expanded flag to a chevron glyph: true gives FaIcon.ChevronDown and false gives
 * FaIcon.ChevronRight. The incoming value is cast straight to bool.
 */
using Surpass.Wpf.Controls;
using Surpass.Wpf.Converters;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    [ValueConversion(typeof(bool), typeof(FaIcon))]
    public class IsExpandedToChevron : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return ((bool)value)
                    ? FaIcon.ChevronDown
                    : FaIcon.ChevronRight;
        }
    }
}
