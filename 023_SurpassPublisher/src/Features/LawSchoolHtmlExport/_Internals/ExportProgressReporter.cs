/*
 * Keeps the current ExportProgress snapshot and hands a new copy to the wrapped IProgress on every
 * stage change. Calls follow the export pipeline: StartFetching, optionally MarkAsDoubleFetching,
 * CalculatePercentPerFetch and then TestFetched once per test, CompleteFetching, StartExporting
 * and CompleteExporting, then StartPackaging, with archiver callbacks arriving through the
 * explicit IProgress<PackagingProgressReport>, and CompletePackaging; FailedExporting may come at
 * any stage.
 */
using Surpass.Api;
using Surpass.ItemPorting.Packaging;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals;

public class ExportProgressReporter(IProgress<ExportProgress> progress)
	: IProgress<PackagingProgressReport>
{
	private readonly IProgress<ExportProgress> _progress = progress;
	private bool _isDoubleFetching;
	/// <summary>
	/// Computed once and then kept, so a second fetch pass adds the same share per test.
	/// </summary>
	private int? _percentPerTestFetching;
	private ExportProgress _report = new();

	public void StartFetching()
	{
		Report = Report with
		{
			Fetching = ProcessStatus.InProgress,
			FetchingPercent = 0
		};
	}

	public void MarkAsDoubleFetching()
	{
		_isDoubleFetching = true;
	}

	public void CalculatePercentPerFetch(int testsCount)
	{
		int factor = _isDoubleFetching
			? 2
			: 1;

		if (testsCount == 0)
		{
			_percentPerTestFetching = 0;
		}

		// Integer division: 3 tests fetched twice give 100 / 6 = 16 per test, so six fetches reach
		// 96 and CompleteFetching then jumps to 100. A count of zero stores 0 first, so this line
		// never divides by zero.
		_percentPerTestFetching ??= 100 / (testsCount * factor);
	}

	/// <summary>
	/// Throws if CalculatePercentPerFetch has not run yet.
	/// </summary>
	public void TestFetched()
	{
		if (_percentPerTestFetching is null)
		{
			throw new InvalidOperationException(
				"Percent per test fetching has not been calculated.");
		}

		Report = Report with
		{
			FetchingPercent = Report.FetchingPercent + _percentPerTestFetching.Value
		};
	}

	public void CompleteFetching()
	{
		Report = Report with
		{
			Fetching = ProcessStatus.Completed,
			FetchingPercent = 100
		};
	}

	public void StartExporting()
	{
		Report = Report with
		{
			Exporting = ProcessStatus.InProgress
		};
	}

	public void CompleteExporting()
	{
		Report = Report with
		{
			Exporting = ProcessStatus.Completed
		};
	}

	public void StartPackaging()
	{
		Report = Report with
		{
			Packaging = ProcessStatus.InProgress,
			PackagingPercent = 0
		};
	}

	public void SetPackagingPercent(int percent)
	{
		Report = Report with
		{
			PackagingPercent = percent
		};
	}

	public void CompletePackaging()
	{
		Report = Report with
		{
			Packaging = ProcessStatus.Completed,
			PackagingPercent = 100
		};
	}

	public void FailedExporting()
	{
		Report = Report with
		{
			ExportFailed = true
		};
	}

	/// <summary>
	/// Lets the archiver report straight into PackagingPercent.
	/// </summary>
	void IProgress<PackagingProgressReport>.Report(PackagingProgressReport report)
	{
		SetPackagingPercent(report.PercentCompleted);
	}

	private ExportProgress Report
	{
		get => _report;
		// Stores the new snapshot before reporting it, so the next change builds on it.
		set => _progress.Report(_report = value);
	}
}
