/*
 * Record of a component's flows and file entries; equality compares the sequence references, not
 * their contents.
 */
using System.Collections.Generic;
using Surpass.Export.Packaging;
using Surpass.Export.SyreRia.Serialization;

namespace Surpass.Export.SyreRia;

public record MultimediaComponentExportResult( 
    IEnumerable<Flow> ComponentParts, 
    IEnumerable<FileEntry> Assets 
    );
