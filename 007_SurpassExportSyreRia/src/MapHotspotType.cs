/*
 * Casts the SDK hotspot type to the export enum by numeric value.
 */
namespace Surpass.Export.SyreRia
{
	using SurpassApiSdk.DataContracts.Item.Enums;

	internal class MapHotspotType
	{
		public static HotspotType FromKey(HotSpotType key) => (HotspotType)key;
	}
}
