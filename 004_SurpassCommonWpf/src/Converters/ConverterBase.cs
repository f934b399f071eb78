using System.Globalization;
using System.Windows.Data;

namespace Surpass.Common.Wpf.Converters;

/// <summary>
/// Base of the one-way value converters: a converter gives Convert only, and ConvertBack is not
/// supported unless it overrides it.
/// </summary>
public abstract class ConverterBase : IValueConverter
{
    public abstract object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture);

    public virtual object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture) =>
        throw new NotSupportedException();
}
