namespace Surpass.Export.AdobeInDesign
{
    /// <summary>
    /// An ID and reference.
    /// </summary>
    public record IdReference
    {
        /// <summary>
        /// Gets the ID.
        /// </summary>
        public required long Id { get; init; }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        public required string Reference { get; init; } = string.Empty;
    }
}
