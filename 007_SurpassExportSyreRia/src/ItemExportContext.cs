/*
 * Bundles one source item with a freshly created target, the export settings, and empty asset and
 * reference-material lists that callers fill in place, since those lists are get-only.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;
using System.Collections.Generic;

namespace Surpass.Export.SyreRia
{
	public class ItemExportContext<TItem, TTarget>
		where TItem : Item
		where TTarget : new()
	{
		public ItemExportContext(TItem source, ExportSettings settings)
		{
			Source = source;
			// The new() constraint lets the context build an empty target itself.
			Target = new TTarget();
			Assets = new List<FileEntry>();
			ReferenceMaterials = new List<ItemType>();
			ExportSettings = settings;
		}

		public TItem Source { get; }
		public TTarget Target { get; }
		public List<FileEntry> Assets { get; }
		public List<ItemType> ReferenceMaterials { get; }
		public ExportSettings ExportSettings { get; }
	}
}
