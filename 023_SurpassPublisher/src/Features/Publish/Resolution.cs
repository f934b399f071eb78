#if NETCOREAPP
namespace Surpass.Publisher.Features.Publish {
    /// <summary>
    /// Represents the dimensions of a rectangle that describes the range of pixels available for displaying content.
    /// </summary>
    public record Resolution {
        /// <summary>
        /// Horizontal axis size in pixels.
        /// </summary>
        public int Width { get; set; }
        /// <summary>
        /// Vertical axis size in pixels.
        /// </summary>
        public int Height { get; set; }
        /// <summary>
        /// Indicates whether this value represents the default dimensions for the user display.
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Resolution"/> class.
        /// </summary>
        public Resolution() { }
        /// <summary>
        /// Initializes a new instance of the <see cref="Resolution"/> class and sets its size.
        /// </summary>
        /// <param name="width">Horizontal axis size in pixels.</param>
        /// <param name="height">Vertical axis size in pixels.</param>
        public Resolution(int width, int height) {
            Width = width;
            Height = height;
        }
    }
}
#endif
