/*
 * Converts a double height into a Thickness whose left and right sides grow with the height, with
 * fixed top and bottom padding.
 */
using System;
using System.Globalization;
using System.Windows;
using Surpass.Common.Wpf.Converters;

namespace Surpass.Common.Wpf.Controls.WizardInternals
{
    internal class HeaderContentMarginFromHeight : ConverterBase
    {
        public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            double height;

            if (value is double d)
            {
                height = d;
            }
            else
            {
                // Nulls, boxed ints and any other type are rejected rather than coerced.
                throw new NotSupportedException();
            }

            const int Padding = 12;
            // Example: a height of 40 gives left 40, right 20, and top and bottom 12.
            var marginLeft = height / 2 + 20;
            var marginRight = height / 2;
            const int MarginTop = Padding;
            const int MarginBottom = Padding;

            return new Thickness(marginLeft, MarginTop, marginRight, MarginBottom);
        }
    }
}
