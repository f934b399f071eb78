/*
 * A tag group is importable only when none of its messages has Warning or Error level.
 */
using System.Linq;

namespace Surpass.Import;

public record TagGroupValidationResult : EntityValidationResult
{
    public override bool IsImportable
    {
        get => !ValidationErrorMessages.Any(x => x.Level == ErrorLevel.Warning ||
            x.Level == ErrorLevel.Error);
    }
}
