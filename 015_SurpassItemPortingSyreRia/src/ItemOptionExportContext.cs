namespace Surpass.Export.SyreRia
{
    using System.Collections.Generic;
    using Surpass.Export.Packaging;

    /// <summary>
    /// Holds the context of the <see cref="ItemOption"/> being exported.
    /// </summary>
    /// <param name="ItemId">The ID of the item the option belongs to.</param>
    /// <param name="ItemOption">The option being exported.</param>
    /// <param name="OptionIndex">The index of the option.</param>
    /// <param name="Settings">The export settings.</param>
    /// <param name="ExportSettings">General export settings.</param>
    /// <param name="KeepTextStyles">Whether to keep or remove text styles in the item option.</param>
    internal record ItemOptionExportContext(
        long ItemId,
        ItemOption ItemOption,
        int OptionIndex,
        ItemOptionsExportSettings Settings,
        ExportSettings ExportSettings,
        bool KeepTextStyles)
    {
        /// <summary>
        /// Gets the structure being built by the exporter.
        /// </summary>
        public ItemOptionExportStructure Target { get; } = new();

        /// <summary>
        /// Gets or sets the assets to be packaged in the resulting item.
        /// </summary>
        public List<FileEntry> Assets { get; set; } = new();
    }
}
