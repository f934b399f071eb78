/*
 * Dispatches each media file to the MediaRoleValidator for its role, keyed once at construction. A
 * role with no validator yields a single warning naming the file instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Import.Spreadsheet;

public class MediaValidator : IMediaValidator
{
    private readonly Dictionary<MediaRole, MediaRoleValidator> _roleValidators;

    public MediaValidator(IEnumerable<MediaRoleValidator> validators)
    {
        // ToDictionary throws if two validators share a role.
        this._roleValidators = validators.ToDictionary(v => v.Role, v => v);
    }

    public MediaValidationResult Validate(MediaMetadata media)
    {
        if (!this._roleValidators.TryGetValue(media.Role, out var validator))
        {
            return new MediaValidationResult
            {
                Name = media.RelativePath,
                Role = media.Role,
                ValidationErrorMessages = { new ErrorMessage(ErrorLevel.Warning, "Media type is not supported: " + media.RelativePath) }
            };
        }

        return validator.Validate(media);
    }
}
