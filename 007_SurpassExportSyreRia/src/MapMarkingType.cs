/*
 * Converts the SDK marking type key to the export enum by numeric cast.
 */
namespace Surpass.Export.SyreRia
{
	using SurpassApiSdk.DataContracts.Item;

	internal class MapMarkingType
	{
		public static MarkingType FromKey(MarkingTypeKey markingType) => (MarkingType)markingType;
	}
}
