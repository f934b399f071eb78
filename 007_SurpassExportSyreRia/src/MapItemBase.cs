/*
 * Builds a bare Item from a link resource; a missing Id gives Id 0.
 */
namespace Surpass.Export.SyreRia
{
	using SurpassApiSdk.DataContracts.Item;

	internal class MapItemBase
	{
		public static Item FromResource(ItemHrefResourceBase resource)
			=> new()
			{
				Id = resource.Id.GetValueOrDefault(),
				PublishId = $"{resource.Id}"
			};
	}
}
