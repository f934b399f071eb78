/*
 * Guards an HTML scripts export by throwing an exception when there are no tests, when an exam's
 * candidate has no anonymisation code, or when codes or candidate references are duplicated or too
 * long. Each check throws on its first failure, and none of them returns a result.
 */
using Surpass.Export.ExamsHtml;

namespace Surpass.Publisher.Features.ScriptsHtmlExport._Internals;

internal static class ScriptsHtmlsExportValidator
{
    public static void EnsureExamsNotEmpty(TestResult[] exams)
    {
        if (exams.Length == 0)
            throw new AppException(AppErrorCode.CommonError, "There are no tests available");
    }

    public static void ValidateAnonymisationCodes(IEnumerable<AnonymisationCode> anonymisationCodes, IEnumerable<TestResult> exams)
    {
        // References are matched with the HashSet's default string comparer, which is ordinal and
        // case-sensitive.
        var validCandidateRefs = new HashSet<string>(anonymisationCodes.Select(x => x.CandidateRef));
        // Distinct lists a candidate only once, even when that candidate has several exams.
        var candidateRefsWithoutCodes = exams.Where(exam => !validCandidateRefs.Contains(exam.Candidate.Reference))
                                                .Select(x => x.Candidate.Reference)
                                                .Distinct()
                                                .ToArray();

        if(candidateRefsWithoutCodes.Length > 0)
            throw new MissingAnonymisationCodeException(candidateRefsWithoutCodes);
    }

    public static void ValidateAnonymisationCodes(IEnumerable<AnonymisationCode> codes)
    {
        var anonymisationCodes = codes.Select(x => x.Code).ToList();
        var candidateRefs = codes.Select(x => x.CandidateRef).ToList();

        const string uniquessMessage = "Candidate references and anonymisation codes must be unique";

        // Duplicates are checked before lengths, so input that breaks both rules reports the
        // uniqueness message.
        ValidateForDuplicates(anonymisationCodes, uniquessMessage);
        ValidateForDuplicates(candidateRefs, uniquessMessage);
        // A code of 100 characters passes, and one of 101 characters fails.
        ValidateForMaxLength(anonymisationCodes, 100, "Anonymisation codes must not exceed 100 characters");
        ValidateForMaxLength(candidateRefs, 50, "Candidate references must not exceed 50 characters");
    }

    public static void ValidateForDuplicates(IEnumerable<string> values, string errorMessage)
    {
        // ContainsDuplicates is given InvariantCultureIgnoreCase, unlike the ordinal reference
        // matching above.
        Validate(values, v => v.ContainsDuplicates(StringComparison.InvariantCultureIgnoreCase), errorMessage);
    }

    public static void ValidateForMaxLength(IEnumerable<string> values, int maxLength, string errorMessage)
    {
        Validate(values, v => v.Any(x => x.Length > maxLength), errorMessage);
    }

    /// <summary>
    /// Shared thrower: raises an AppException with code Validation and the given message whenever
    /// the condition returns true.
    /// </summary>
    private static void Validate(IEnumerable<string> values, Func<IEnumerable<string>, bool> condition, string errorMessage)
    {
        if(condition(values))
            throw new AppException(AppErrorCode.Validation, errorMessage);
    }
}
