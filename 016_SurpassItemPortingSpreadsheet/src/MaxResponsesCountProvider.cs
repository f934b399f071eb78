/*
 * Sets a shared MaxResponseCount on option-choice rows: MCQ and MRQ rows each get the largest
 * response count among rows of their kind, and either-or rows always get 2.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Surpass.ItemPorting.Spreadsheet;

public class MaxResponsesCountProvider : IMaxResponsesCountProvider
{
	public void Init(IEnumerable<IOptionsChoiceQuestionMaxResponseCount> rows)
	{
		if (rows == null)
		{
			throw new ArgumentNullException(nameof(rows));
		}

		List<IOptionsChoiceQuestionMaxResponseCount> rowsList = rows.ToList();

		SetMaxOptions<RowMcq, ResponseData>(rowsList);
		SetMaxOptions<RowEitherOr, ResponseData>(rowsList, maxOptions: 2);
		SetMaxOptions<RowMrq, ResponseDataMrq>(rowsList);
	}

	private void SetMaxOptions<T1, T2>(IEnumerable<IOptionsChoiceQuestionMaxResponseCount> rows, int? maxOptions = null)
		where T1 : RowOptionsChoiceQuestion<T2>
		where T2 : ResponseData
	{
		List<T1> rowsT = rows.OfType<T1>().ToList();
		// If no rows of the kind exist nothing is set; rows with 3 and 5 responses both get 5.
		if (rowsT.Any())
		{
			int max = maxOptions ?? rowsT.Max(x => x.Responses.Count);

			foreach (T1 row in rowsT)
			{
				row.MaxResponseCount = max;
			}
		}
	}
}
