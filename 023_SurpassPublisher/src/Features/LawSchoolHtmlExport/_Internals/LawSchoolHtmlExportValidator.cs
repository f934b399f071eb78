/*
 * Static checks that the export runs before and after fetching; each failure throws an
 * AppException or a MissingAnonymisationCodeException and stops the export.
 */
using Surpass.ItemPorting;
using Surpass.ItemPorting.LawSchoolsHtml;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

internal static class LawSchoolHtmlExportValidator
{
	public static void EnsureExamsNotEmpty(TestResult[] exams)
	{
		if (exams.Length == 0)
		{
			// Uses AppErrorCode.Unknown, while the code checks below throw with AppErrorCode.None.
			throw new AppException(AppErrorCode.Unknown, "There are no tests available");
		}
	}

	/// <summary>
	/// Every exam's candidate reference must appear among the codes' CandidateRef values. The
	/// HashSet uses the default case-sensitive comparer, unlike the case-insensitive duplicate
	/// check. Each missing reference is reported once.
	/// </summary>
	public static void ValidateAnonymisationCodes(
		IEnumerable<AnonymisationCode> anonymisationCodes,
		IEnumerable<TestResult> exams)
	{
		var validCandidateRefs = new HashSet<string>(
			anonymisationCodes.Select(x => x.CandidateRef));

		string[] candidateRefsWithoutCodes = exams
			.Where(exam => !validCandidateRefs.Contains(exam.Candidate.Reference))
			.Select(x => x.Candidate.Reference)
			.Distinct()
			.ToArray();

		if (candidateRefsWithoutCodes.Length > 0)
		{
			throw new MissingAnonymisationCodeException(candidateRefsWithoutCodes);
		}
	}

	/// <summary>
	/// Checks the code file alone: "A1" and "a1" count as duplicates, codes may be up to 100
	/// characters, and candidate references up to 50.
	/// </summary>
	public static void ValidateAnonymisationCodes(
		IEnumerable<AnonymisationCode> codes)
	{
		var anonymisationCodes = codes.Select(x => x.Code).ToList();
		var candidateRefs = codes.Select(x => x.CandidateRef).ToList();

		ValidateForDuplicates(
			anonymisationCodes,
			"Candidate references and anonymisation codes must be unique");

		ValidateForDuplicates(
			candidateRefs,
			"Candidate references and anonymisation codes must be unique");

		ValidateForMaxLength(
			anonymisationCodes,
			100,
			"Anonymisation codes must not exceed 100 characters");

		ValidateForMaxLength(
			candidateRefs,
			50,
			"Candidate references must not exceed 50 characters");
	}

	public static void ValidateForDuplicates(
		IEnumerable<string> values,
		string errorMessage)
	{
		Validate(
			values,
			v => v.ContainsDuplicates(StringComparison.InvariantCultureIgnoreCase),
			errorMessage);
	}

	public static void ValidateForMaxLength(
		IEnumerable<string> values,
		int maxLength,
		string errorMessage)
	{
		Validate(values, v => v.Any(x => x.Length > maxLength), errorMessage);
	}

	private static void Validate(
		IEnumerable<string> values,
		Func<IEnumerable<string>, bool> condition,
		string errorMessage)
	{
		if (condition(values))
		{
			throw new AppException(AppErrorCode.None, errorMessage);
		}
	}
}
