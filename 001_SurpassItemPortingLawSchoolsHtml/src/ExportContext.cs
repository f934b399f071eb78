namespace Surpass.Export.ExamsHtml
{
    /// <summary>
    /// Contains the settings and top-level properties that are needed for the export.
    /// </summary>
    internal record ExportContext
    {
        public ExportContext(ExportSettings settings)
        {
            Settings = settings;
            // One provider per export, so suffixes stay unique across every document in the
            // package.
            Anonymisation = new(settings.AnonymisationCodes);
        }

        public ExportSettings Settings { get; }

        public AnonymisationProvider Anonymisation { get; }
    }
}
