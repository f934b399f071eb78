/*
 * Converts an item type to a newly created bitmap icon, and falls back to the unknown-type icon
 * when resolving the type's icon URI throws.
 */
using Surpass.Domain;
using Surpass.Publisher.Resources;
using System.Windows.Media.Imaging;

namespace Surpass.Publisher.UI.Views._PublishItemsInternals
{
    [System.Windows.Data.ValueConversion(typeof(ItemType), typeof(BitmapImage))]
    public class ItemTypeToImageSource : Common.Wpf.Converters.ConverterBase
    {
        public override object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var type = (ItemType)value;
            var imageSource = new BitmapImage();

            // BitmapImage properties must be set between BeginInit and EndInit; EndInit follows
            // either branch, so the image is initialised with whichever URI was set.
            imageSource.BeginInit();
            try
            {
                imageSource.UriSource = ItemTypeIconUriResolver.GetIconUri(type);
            }
            catch
            {
                imageSource.UriSource = ItemTypeIconUriResolver.UnknownIcon;
            }
            imageSource.EndInit();

            return imageSource;
        }
    }
}
