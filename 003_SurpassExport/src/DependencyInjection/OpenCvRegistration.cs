/*
 * Maps six video extensions to the OpenCV thumbnail generator and resizer; when called from the
 * AddItemPorting callback, it overrides the default "mp4" thumbnail generator.
 */
namespace Surpass.Export.DependencyInjection
{
    public static class OpenCvRegistration
    {
        public static void UseOpenCvVideoThumbnailGenerator(this ItemPortingConfiguration configuration)
        {
            configuration
                .UseThumbnailGenerator<Packaging.OpenCvVideoThumbnailGenerator>("mp4", "avi", "mov", "flv", "wmv", "mkv");

            configuration.UseFileResizer<Packaging.OpenCvVideoResizer>("mp4", "avi", "mov", "flv", "wmv", "mkv");
        }
    }
}
