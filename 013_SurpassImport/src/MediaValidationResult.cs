/*
 * Media result with a role, where any warning or error makes the media non-importable.
 */
using System.Linq;

namespace Surpass.Import
{
    public record MediaValidationResult: EntityValidationResult
    {
		public override bool  IsImportable 
			=> !ValidationErrorMessages.Any(x => x.Level == ErrorLevel.Warning || x.Level == ErrorLevel.Error);
        public MediaRole Role
        {
            get;init;
        }
    }
}
