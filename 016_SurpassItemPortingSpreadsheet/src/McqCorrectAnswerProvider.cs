/*
 * Gives the header name of the correct option's one-based position, or empty if none; two correct
 * options make SingleOrDefault throw.
 */
using System.Collections.Generic;
using System.Linq;

namespace Surpass.ItemPorting.Spreadsheet;

public class McqCorrectAnswerProvider : IMcqCorrectAnswerProvider
{
	public string GetCorrectAnswer(IEnumerable<ItemOption> options)
	{
		var answer = options.Select((value, index) => new { value, index }).SingleOrDefault(x => x.value.Correct);

		return answer == null
			? string.Empty
			: ResponseHelper.GetHeaderName(answer.index + 1);
	}
}
