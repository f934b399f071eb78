#if NETCOREAPP
using System.Text.RegularExpressions;

namespace Surpass.Publisher.Features.Publish {
    /// <summary>
    /// Represents named reporting groups for organizing scores.
    /// </summary>
    public partial record ReportingGroup {
        /// <summary>
        /// Identifier of the reporting group.
        /// </summary>
        public string Ident { get; set; } = string.Empty;
        /// <summary>
        /// Name of the reporting group.
        /// </summary>
        public string Title { get; set; } = string.Empty;
        /// <summary>
        /// Name of the metadata group to be mapped to the reporting group.
        /// </summary>
        public string TagGroupName { get; set; } = string.Empty;
        /// <summary>
        /// Name of the metadata value to be mapped to the reporting group.
        /// </summary>
        public string TagValueName { get; set; } = string.Empty;

        /// <summary>
        /// Regular expression for characters that are not allowed in the title.
        /// </summary>
        [GeneratedRegex("[<>\"&]")]
        private static partial Regex TitleForbiddenCharachtersPattern();

        /// <summary>
        /// Throws an exception if the current settings are incorrectly specified.
        /// </summary>
        public void Validate() {
            IdentValidator.Validate(Ident, "Reporting group");
            if(Title.Length > 255) {
                throw new AppException(AppErrorCode.InvalidArgument, "Reporting group title cannot exceed 255 characters");
            }
            if(TitleForbiddenCharachtersPattern().IsMatch(Title)) {
                throw new AppException(AppErrorCode.InvalidArgument, "Reporting group title contains invalid characters");
            }
        }
    }
}
#endif
