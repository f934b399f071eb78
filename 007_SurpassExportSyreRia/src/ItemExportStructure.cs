/*
 * Groups the parts gathered for one exported item: flow elements, metadata fields, item references
 * and an item-set part. The lists start empty and get-only, so they are filled in place.
 */
using Surpass.Export.SyreRia.Serialization;
using System.Collections.Generic;

namespace Surpass.Export.SyreRia
{
	public class ItemExportStructure
	{
		public ItemSetExportStructure ItemSet { get; } = new ItemSetExportStructure();
		public List<FlowType> StemComponents { get; } = new List<FlowType>();
		public List<FlowType> SourceMaterials { get; } = new List<FlowType>();
		public List<QtimetadatafieldType> Tags { get; } = new List<QtimetadatafieldType>();
		/// <summary>
		/// Single-value members stay null until assigned.
		/// </summary>
		public FlowType Media { get; set; }
		public QtimetadatafieldType Enemies { get; set; }
		public QtimetadatafieldType ReportingGroups { get; set; }
		public List<SyreriaItemreferenceType> PacsimMedia { get; } = new List<SyreriaItemreferenceType>();
	}

	/// <summary>
	/// Holds the media and stem components for the item set.
	/// </summary>
	public class ItemSetExportStructure
	{
		public FlowType Media { get; set; }
		public List<FlowType> StemComponents { get; } = new List<FlowType>();
	}
}
