/*
 * Reports a tag import outcome, with success fixed at construction as an empty error list, so
 * later changes to that list leave it unchanged.
 */
using System.Collections.Generic;
using System.Linq;

namespace Surpass.Import
{
	public record TagsImportResult
	{
		private readonly IList<ErrorMessage> _errors;
		private readonly bool _isSuccess;

		public TagsImportResult(IList<ErrorMessage> errors)
		{
			_errors = errors;
			_isSuccess = !errors.Any();
		}

		public IList<ErrorMessage> Errors => _errors;
		public bool IsSuccess => _isSuccess;
	}
}
