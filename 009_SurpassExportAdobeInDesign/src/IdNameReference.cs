namespace Surpass.Export.AdobeInDesign
{
    /// <summary>
    /// An ID and name reference.
    /// </summary>
    /// <see cref="IdReference"/>
    public record IdNameReference : IdReference
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        public required string Name { get; init; } = string.Empty;
    }
}
