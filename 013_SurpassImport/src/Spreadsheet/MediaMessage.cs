/*
 * Builds warning texts for media problems, choosing the wording by media role. Any other role
 * falls back to the Step3 "media" wording. Extensions appear upper-cased, so "svgz" reads
 * "Unsupported media extensions: SVGZ".
 */
namespace Surpass.Import.Spreadsheet
{
    internal static class MediaMessage
    {
        public static string Noun(MediaRole role) => role switch
        {
            MediaRole.Step3 => "Media",
            MediaRole.SourceMaterial => "Source material",
            _ => "Media"
        };

        /// <summary>
        /// MediaRoleValidator already passes an upper-cased extension, and upper-casing it again
        /// leaves it unchanged.
        /// </summary>
        public static string UnsupportedExtension(MediaRole role, string extension) => role switch
        {
            MediaRole.Step3 => $"Unsupported media extensions: {extension.ToUpperInvariant()}",
            MediaRole.SourceMaterial => $"Unsupported source material extensions: {extension.ToUpperInvariant()}",
            _ => $"Unsupported media extensions: {extension.ToUpperInvariant()}",
        };

        public static string SizeExceeded(MediaRole role) => role switch
        {
            MediaRole.Step3 => "20MB media file size limit exceeded",
            MediaRole.SourceMaterial => "20MB source material file size limit exceeded",
            _ => "20MB media file size limit exceeded",
        };
    }
}
