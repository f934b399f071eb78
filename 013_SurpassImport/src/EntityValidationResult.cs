/*
 * Collects the validation messages for one named entity and decides from their levels whether it
 * can be imported.
 */
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Import
{
	public record EntityValidationResult
	{
		private readonly string _name;
		private readonly IList<ErrorMessage> _errorMessages;

		public string Name { get => _name; init => _name = value; }
		public IList<ErrorMessage> ValidationErrorMessages { get => _errorMessages; init => _errorMessages = value; }
		/// <summary>
		/// Only Error-level messages block import, so warnings alone or an empty list give true.
		/// </summary>
		public virtual bool  IsImportable 
			=> !ValidationErrorMessages.Any(x => x.Level == ErrorLevel.Error);

		public EntityValidationResult()
		{
			_errorMessages = new List<ErrorMessage>();
		}
	}
}
