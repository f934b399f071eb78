/*
 * Converts a double height into a Thickness with a negative left margin of half the height plus 4,
 * pulling content leftward; any other input type throws.
 */
using System;
using System.Globalization;
using System.Windows;
using Surpass.Common.Wpf.Converters;

namespace Surpass.Common.Wpf.Controls.WizardInternals
{
    internal class HeaderMarginFromHeight : ConverterBase
    {
        public override object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
        {
            double height;

            if (value is double d) {
                height = d;
            }
            else {
                throw new NotSupportedException();
            }

            // A height of 40 yields a left margin of -24.
            return new Thickness(-(height / 2 + 4), 0, 0, 0);
        }
    }
}
