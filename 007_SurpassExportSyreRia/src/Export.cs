/*
 * Declares two result records: one pairs a hotspot response with its packaged file entries, the
 * other holds a scoring block.
 */
using Surpass.Export.SyreRia.Serialization;
using System.Collections.Generic;

namespace Surpass.Export.SyreRia;

public record HotspotResponseExportResult(Response_LidType HotspotResponse, IEnumerable<Packaging.FileEntry> Files);
public record ItemOptionsScoringExportResult(ResprocessingType Scoring);
