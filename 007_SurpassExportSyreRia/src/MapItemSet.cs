/*
 * Maps an item set resource to the export ItemSet and resolves its media through the metadata
 * dictionary.
 */
using Surpass.Common.SurpassApi;
using SurpassApiSdk.DataContracts.Item;

namespace Surpass.Export.SyreRia
{
	public class MapItemSet
	{
		/// <summary>
		/// The version comes from the caller rather than from the resource. Tag groups are mapped
		/// with the flag set to true, unlike items, and groups that map to the default value are
		/// dropped. Stem components use the overload without media metadata, while media items and
		/// source materials need every Id to be in the dictionary.
		/// </summary>
		public static ItemSet FromResource(ItemSetOapiResource resource, string version, Dictionary<long, MediaMetadata> mediaMetadata, IEnumerable<EnemyItem>? enemies = null, bool keepTextStyles = true) => new()
		{
			Id = resource.Id,
			Name = resource.Name,
			PublishId = resource.Reference,
			Subject = MapSubject.FromResource(resource.Subject),
			StemComponents = resource.StemComponents.Select(MapStemComponent.FromResource).ToArray(),
			MediaItems = resource.MediaItems.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
			SourceMaterials = resource.SourceMaterials.Select(x => MapMedia.FromResource(x, mediaMetadata[x.Id])).ToArray(),
			TagGroups = resource.TagGroups.Select(x => MapTagGroup.FromResource(x, true))
				.Where(x => x != default(TagGroup)).ToArray(),
			EnemyItems = enemies ?? Enumerable.Empty<EnemyItem>(),
			ItemVersion = version,
			KeepTextStyles = keepTextStyles
		};
	}
}
