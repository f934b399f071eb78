/*
 * Checks one media file against the rules for a single role: a set of allowed extensions and a
 * maximum size in bytes. The two checks run independently, so a file can get zero, one or two
 * messages, and each message is at Warning level.
 */
using System;
using System.Collections.Generic;

namespace Surpass.Import.Spreadsheet
{
    public class MediaRoleValidator
    {
        private readonly HashSet<string> _allowed;
        private readonly long _maxSize;

        public MediaRole Role { get; }

        public MediaRoleValidator(MediaRole role, IEnumerable<string> extensions, long maxSize)
        {
            Role = role;
            // Extensions match case-insensitively, so "PNG" and "png" are both accepted.
            _allowed = new HashSet<string>(extensions, StringComparer.OrdinalIgnoreCase);
            _maxSize = maxSize;
        }

        public MediaValidationResult Validate(MediaMetadata media)
        {
            var result = new MediaValidationResult { Name = media.RelativePath, Role = Role };

            var displayExt = media.Extension.ToUpperInvariant();

            if (!_allowed.Contains(media.Extension))
                result.ValidationErrorMessages.Add(new ErrorMessage(
                    ErrorLevel.Warning,
                    MediaMessage.UnsupportedExtension(media.Role, displayExt)
                ));

            // The comparison is strictly greater, so a file exactly at the limit passes.
            if (media.FileSize > _maxSize)
                result.ValidationErrorMessages.Add(new ErrorMessage(
                    ErrorLevel.Warning,
                    MediaMessage.SizeExceeded(media.Role)
                ));

            return result;
        }
    }
}
