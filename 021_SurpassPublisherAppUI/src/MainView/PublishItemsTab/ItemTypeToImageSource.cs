/*
 * Converts an ItemType into a BitmapImage of its icon, and falls back to the unknown-item icon
 * when the resolver throws.
 */
using Surpass.Domain;
using Surpass.Publisher.App.Resources;
using Surpass.Wpf.Converters;
using System;
using System.Globalization;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Surpass.Publisher.App.UI.MainView.PublishItemsTab
{
    [ValueConversion(typeof(object), typeof(ImageSource))]
    public class ItemTypeToImageSource : ConverterBase
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var itemType = (ItemType)value;
            var image = new BitmapImage();
            image.BeginInit();
            try
            {
                image.UriSource = ItemTypeIconUriResolver.GetIconUri(itemType);
            }
            catch
            {
                image.UriSource = ItemTypeIconUriResolver.UnknownIcon;
            }
            // EndInit runs after the try, so the image is initialised with whichever URI was set.
            image.EndInit();
            return image;
        }
    }
}
