/*
 * Immutable, value-equal record pairing a media name with its material type and file.
 */
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public record MediaExportResult( string MediaName, MaterialType Material, MediaFile File );
