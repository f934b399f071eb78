/*
 * Item is the record for one exported item: its identifiers, version, name, an optional owning
 * ItemSet, and sequences of source materials, stem components, media and supporting content. Its
 * PrintMembers feeds the record's generated ToString, and subclasses such as ItemSet chain onto
 * it.
 */
using System.Text;

namespace Surpass.Export.AdobeInDesign;

public record Item
{
	public long Id { get; init; }
	public string PublishId { get; init; } = string.Empty;
	public string ItemVersion { get; init; } = string.Empty;
	public ItemSet? ItemSet { get; init; }
	public string Name { get; init; } = string.Empty;
	public IEnumerable<Media> SourceMaterials { get; init; } = [];
	public IEnumerable<StemComponent> StemComponents { get; init; } = [];
	public IEnumerable<Media> MediaItems { get; init; } = [];
	public IEnumerable<StemComponent> SupportingContent { get; init; } = [];
	/// <summary>
	/// Citations has no initializer, so unlike the other strings it stays null unless it is set;
	/// printing a null value appends nothing after its label.
	/// </summary>
	public string Citations { get; init; }

	protected virtual bool PrintMembers(StringBuilder builder)
	{
		builder.Append("Id = ");
		builder.Append(Id.ToString());
		builder.Append(", PublishId = ");
		builder.Append((object?)PublishId);
		builder.Append(", ItemVersion = ");
		builder.Append((object?)ItemVersion);
		builder.Append(", ItemSet = ");
		// A non-null set is printed through its own ToString, so the set's fields appear nested
		// inside this item's text.
		builder.Append((object?)ItemSet);
		builder.Append(", Name = ");
		builder.Append((object?)Name);
		builder.Append(", SourceMaterials = ");
		builder.Append((object?)SourceMaterials);
		builder.Append(", StemComponents = ");
		builder.Append((object?)StemComponents);
		builder.Append(", MediaItems = ");
		builder.Append((object?)MediaItems);
		builder.Append(", SupportingContent = ");
		builder.Append((object?)SupportingContent);
		builder.Append(", Citations = ");
		builder.Append((object?)Citations);
		return true;
	}
}
