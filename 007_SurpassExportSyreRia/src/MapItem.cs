/*
 * Builds the fields that every exported item type shares and leaves type-specific fields to
 * callers. The method is generic, so MapQuestion gets the concrete question type back and can add
 * its own fields with a with-copy.
 */
using SurpassApiSdk.DataContracts.Item;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia
{
	public class MapItem
	{
		public static T FromResource<T>(ItemResource resource, Dictionary<long, MediaMetadata> mediaMetadata, Subject subject, ItemSet? itemSet = null, IEnumerable<EnemyItem>? enemies = null, IEnumerable<ItemTagGroupOapiResource>? tagsResource = null, bool isPacsim = false, bool keepTextStyles = true) where T : Item, new()
		{
			// ItemVersion joins the major version and the version, so 3 and 7 give "3.7". When an
			// item set is given, Except removes source materials equal to the set's own and also
			// drops duplicates. Null media items, tools or tags give empty arrays, and tag groups
			// that map to null are skipped. Every media Id must exist in the metadata dictionary.
			T item = new()
			{
				Id = resource.Id!.Value,
				PublishId = resource.PublishId,
				ItemVersion = $"{resource.ItemMajorVersion}.{resource.ItemVersion}",
				Name = resource.Name,
				Citations = resource.Citations,
				Subject = subject,
				SourceMaterials = itemSet == null ? resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray() : resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).Except(itemSet.SourceMaterials).ToArray(),
				StemComponents = resource.StemComponents.Select(x => MapStemComponent.FromResource(x, mediaMetadata)).ToArray(),
				MediaItems = resource.MediaItems?.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id]))?.ToArray() ?? Array.Empty<Media>(),
				Tools = resource.Tools?.Select(MapItemTool.FromResource)?.ToArray() ?? Array.Empty<ItemTool>(),
				TagGroups = tagsResource?.Select(x => MapTagGroup.FromResource(x, false))?.Where(x => x != null)?.Select(x => x!)?.ToArray() ?? Array.Empty<TagGroup>(),
				EnemyItems = enemies ?? Enumerable.Empty<EnemyItem>(),
				ItemSet = itemSet,
				IsPacsim = isPacsim,
				KeepTextStyles = keepTextStyles
			};
			return item;
		}
	}
}
