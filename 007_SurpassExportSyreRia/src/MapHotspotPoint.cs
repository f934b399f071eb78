/*
 * Copies a hotspot point's left and top coordinates into the export model.
 */
using SurpassApiSdk.DataContracts.Item.Details.Items;

namespace Surpass.Export.SyreRia
{
	internal class MapHotspotPoint
	{
		public static HotspotPoint FromResource(HotSpotPointResource resource)
		{
			return new HotspotPoint()
			{
				Left = resource.Left,
				Top = resource.Top,
			};
		}
	}
}
