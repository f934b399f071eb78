/*
 * Converts the SDK item purpose key to the export enum by numeric cast.
 */
namespace Surpass.Export.SyreRia
{
	using SurpassApiSdk.DataContracts.Item;

	internal class MapItemPurpose
	{
		public static ItemPurpose FromKey(ItemPurposeKey key)
			=> (ItemPurpose)key;
	}
}
