/*
 * Builds a BitmapImage from the icon URI for a domain item type, falling back to the unknown icon
 * when the resolver throws.
 */
using Surpass.Common.Wpf.Converters;
using Surpass.Publisher.Resources;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals;

[ValueConversion(typeof(object), typeof(ImageSource))]
public class ItemTypeToImageSource : ConverterBase
{
    public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        // The cast sits outside the try, so null or a wrong type still throws.
        var itemType = (Domain.ItemType)value;
        var image = new BitmapImage();
        // UriSource must be set between BeginInit and EndInit. The image takes the URI when
        // EndInit is called.
        image.BeginInit();

        try {
            image.UriSource = ItemTypeIconUriResolver.GetIconUri(itemType);
        } catch {
            // Any exception from the resolver, such as one for an unmapped type, falls back to
            // this icon.
            image.UriSource = ItemTypeIconUriResolver.UnknownIcon;
        }

        image.EndInit();
        return image;
    }
}
