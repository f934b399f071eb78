/*
 * Copies a background image's height and width, and maps its required media item using metadata
 * the caller has already looked up.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.SyreRia
{
	internal class MapBackgroundImage
	{
		public static BackgroundImage FromResource(BackgroundImageResource resource, MediaMetadata metadata)
		{
			return new BackgroundImage()
			{
				Height = resource.Height,
				Width = resource.Width,
				MediaItem = MapMedia.FromResource(resource.MediaItem!, metadata),
			};
		}
	}
}
