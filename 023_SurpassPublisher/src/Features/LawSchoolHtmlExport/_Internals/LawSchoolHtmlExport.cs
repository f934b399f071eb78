/*
 * Runs a law school exam export end to end: fetch test results, turn them into a package with
 * ExamExporter, and write that package to a file through the archiver. Both public
 * ExportExamsAsync overloads only build a fetch delegate, by keycodes or by date range, and pass
 * it to the private pipeline, which may call it twice. One ExportProgressReporter tracks each run.
 * Any exception marks the report as failed and is then rethrown.
 * DownloadAnonymisationCodesFileTemplateAsync stands apart and copies a generated CSV template to
 * a file.
 */
using System.ComponentModel;
using Microsoft.Extensions.Logging;
using Surpass.Api;
using Surpass.ItemPorting;
using Surpass.ItemPorting.LawSchoolsHtml;
using Surpass.ItemPorting.Packaging;
using Surpass.Logging;
using Surpass.Publisher.UI;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

[ViewService]
public class LawSchoolHtmlExport(
	ILawSchoolHtmlExportDataProvider dataProvider,
	IFilePackageArchiver archiver,
	TimeProvider timeProvider,
	ILogger<LawSchoolHtmlExport> logger)
	: ILawSchoolHtmlExport
{
	private readonly ILawSchoolHtmlExportDataProvider _dataProvider = dataProvider;
	private readonly ExamExporter _examExporter = new();
	private readonly IFilePackageArchiver _archiver = archiver;
	private readonly TimeProvider _timeProvider = timeProvider;
	private readonly ILogger _logger = logger;

	[Description("Downloading anonymisation CSV template")]
	public async Task DownloadAnonymisationCodesFileTemplateAsync(
		string path,
		CancellationToken ct)
	{
		await using Stream resourceStream = AnonymisationCodeCsvService.GenerateTemplate();
		// FileMode.Create overwrites any existing file at the path.
		await using var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);

		await resourceStream.CopyToAsync(fileStream, ct)
			.ConfigureAwait(false);
	}

	[Description("Exporting scripts (keycodes)")]
	public async Task ExportExamsAsync(
		IEnumerable<string> keycodes,
		ExportExamsSettings settings,
		[SkipLogging] IProgress<ExportProgress> progress,
		CancellationToken ct)
	{
		// The bool argument is loadContent; the pipeline decides whether a pass loads full
		// content.
		Func<bool, ExportProgressReporter, Task<TestResult[]>> fetchExams =
			(loadContent, reporter) => FetchExamsByKeycodeAsync(
				keycodes, loadContent, settings, reporter, ct);

		await ExportExamsAsync(fetchExams, settings, progress, ct)
			.ConfigureAwait(false);
	}

	[Description("Exporting scripts (date range)")]
	public async Task ExportExamsAsync(
		DateOnly submittedFromLocal,
		DateOnly submittedToLocal,
		long testFormId,
		ExportExamsSettings settings,
		[SkipLogging] IProgress<ExportProgress> progress,
		CancellationToken ct)
	{
		Func<bool, ExportProgressReporter, Task<TestResult[]>> fetchExams =
			(loadContent, reporter) => FetchExamsByDataRangeAsync(
				submittedFromLocal,
				submittedToLocal,
				testFormId,
				loadContent,
				settings,
				reporter,
				ct);

		await ExportExamsAsync(fetchExams, settings, progress, ct)
			.ConfigureAwait(false);
	}

	private async Task ExportExamsAsync(
		Func<bool, ExportProgressReporter, Task<TestResult[]>> fetchExamsAsync,
		ExportExamsSettings settings,
		IProgress<ExportProgress> progress,
		CancellationToken ct)
	{
		// A new reporter per run, so progress never carries over between exports.
		var reporter = new ExportProgressReporter(progress);

		try
		{
			settings.Validate();
			reporter.StartFetching();

			ExportSettings exportSettings;
			TestResult[] exams;

			// Fully anonymous exports first parse the codes and check them for uniqueness and
			// length, then run a first pass with loadContent false, and require every fetched
			// candidate to have a code before the full fetch. MarkAsDoubleFetching makes the
			// fetching percent cover both passes.
			if (settings.CandidateDetailsStyle == CandidateDetailsStyle.FullyAnonymous)
			{
				reporter.MarkAsDoubleFetching();

				IEnumerable<AnonymisationCode> codes = await AnonymisationCodeCsvService
					.ParseAsync(settings.AnonymisationCodesFilePath)
					.ConfigureAwait(false);

				LawSchoolHtmlExportValidator.ValidateAnonymisationCodes(codes);
				exams = await fetchExamsAsync(false, reporter).ConfigureAwait(false);

				// Without this check, an empty result would pass the code-coverage check with
				// nothing to compare.
				LawSchoolHtmlExportValidator.EnsureExamsNotEmpty(exams);
				LawSchoolHtmlExportValidator.ValidateAnonymisationCodes(codes, exams);
				exportSettings = MapExportSettings.From(settings, codes);
			}
			else
			{
				exportSettings = MapExportSettings
					.From(settings, Array.Empty<AnonymisationCode>());
			}

			// Every style ends with a fetch that loads content; the anonymous path's first pass
			// only serves validation.
			exams = await fetchExamsAsync(true, reporter).ConfigureAwait(false);

			LawSchoolHtmlExportValidator.EnsureExamsNotEmpty(exams);
			reporter.CompleteFetching();
			// ExportExams takes no token, so this is the last cancellation check before the export
			// and packaging steps.
			ct.ThrowIfCancellationRequested();

			ExportResult export = ExportExams(exams, exportSettings, reporter);

			await SaveAsync(export.Package, settings, reporter, ct)
				.ConfigureAwait(false);
		}
		catch (Exception)
		{
			reporter.FailedExporting();
			throw;
		}
	}

	private ExportResult ExportExams(
		IEnumerable<TestResult> exams,
		ExportSettings settings,
		ExportProgressReporter reporter)
	{
		reporter.StartExporting();
		_logger.StartingToExportLawSchoolExams(settings);

		ExportResult export = _examExporter.ExportExams(exams, settings);

		_logger.LawSchoolExamsExported(export.Report);
		reporter.CompleteExporting();

		return export;
	}

	private async Task SaveAsync(
		FilePackage package,
		ExportExamsSettings settings,
		ExportProgressReporter reporter,
		CancellationToken ct)
	{
		reporter.StartPackaging();
		_logger.StartingToSaveExportPackage(settings.PackageFilePath);

		// The reporter is passed as the archiver's progress sink, so packaging percentages reach
		// the UI.
		await _archiver.SaveToFileAsync(
			package, settings.PackageFilePath, reporter, ct)
			.ConfigureAwait(false);

		_logger.ExportPackageSaved();
		reporter.CompletePackaging();
	}

	private async Task<TestResult[]> FetchExamsByKeycodeAsync(
		IEnumerable<string> keycodes,
		bool loadContent,
		ExportExamsSettings settings,
		ExportProgressReporter reporter,
		CancellationToken ct)
	{
		_logger.StartingToFetchExams(keycodes);
		// keycodes is enumerated here, again for the capacity, and once more in the loop.
		reporter.CalculatePercentPerFetch(keycodes.Count());

		var exams = new List<TestResult>(keycodes.Count());

		// Results are fetched one at a time, in keycode order, each adding one share of the
		// fetching percent.
		foreach (string keycode in keycodes)
		{
			var filter = new LawSchoolExamKeycodeFilter(
				keycode, loadContent, settings.HideComputerMarkedItems);

			TestResult exam = await _dataProvider.GetTestResultAsync(filter, ct)
				.ConfigureAwait(false);

			exams.Add(exam);
			reporter.TestFetched();
		}

		_logger.ExamsFetched(exams.Count);
		return exams.ToArray();
	}

	/// <summary>
	/// Gets the keycodes for the range and fetches each result, then drops results whose UTC
	/// submission time falls outside the range. The per-test share comes from the keycode count
	/// before this filter.
	/// </summary>
	private async Task<TestResult[]> FetchExamsByDataRangeAsync(
		DateOnly submittedFromLocal,
		DateOnly submittedToLocal,
		long testFormId,
		bool loadContent,
		ExportExamsSettings settings,
		ExportProgressReporter reporter,
		CancellationToken ct)
	{
		_logger.StartingToFetchKeycodes(submittedFromLocal, submittedToLocal, testFormId);

		DateTime submittedFromDateTime = submittedFromLocal.ToDateTime(TimeOnly.MinValue);
		// Whole local days: a range from day A to day B runs from midnight on A through the last
		// tick of B.
		DateTime submittedToDateTime = submittedToLocal.ToDateTime(TimeOnly.MaxValue);

		var filter = new LawSchoolExamsDateRangeFilter(
			submittedFromDateTime,
			submittedToDateTime,
			testFormId,
			loadContent,
			settings.HideComputerMarkedItems);

		string[] keycodes = await _dataProvider.GetTestsKeycodesAsync(filter, ct)
			.ConfigureAwait(false);

		TestResult[] exams = await FetchExamsByKeycodeAsync(
			keycodes, loadContent, settings, reporter, ct)
			.ConfigureAwait(false);

		exams = FilterTestsResultsByDate(exams, submittedFromDateTime, submittedToDateTime);

		_logger.ExamsFetchedAfterFiltering(exams);
		return exams;
	}

	/// <summary>
	/// Converts both local bounds to UTC in TimeProvider.LocalTimeZone and keeps results whose
	/// SubmittedDateUtc lies inside them; both ends are inclusive.
	/// </summary>
	private TestResult[] FilterTestsResultsByDate(
		IEnumerable<TestResult> results,
		DateTime submittedFrom,
		DateTime submittedTo)
	{
		DateTime submittedFromUtc = TimeZoneInfo
			.ConvertTimeToUtc(submittedFrom, _timeProvider.LocalTimeZone);

		DateTime submittedToUtc = TimeZoneInfo
			.ConvertTimeToUtc(submittedTo, _timeProvider.LocalTimeZone);

		return results
			.Where(result => result.SubmittedDateUtc >= submittedFromUtc &&
				result.SubmittedDateUtc <= submittedToUtc)
			.ToArray();
	}
}
