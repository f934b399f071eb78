/*
 * A media file entry that also records the item it belongs to.
 */
namespace Surpass.Export.Packaging;

public record class AssistiveMediaFile(string RelativePath, long ItemId, long MediaId) : MediaFile(RelativePath, MediaId);
