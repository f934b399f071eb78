/*
 * Keeps the current PublishProgress snapshot and pushes every change to the caller's IProgress.
 * Each stage method derives a new snapshot from the last one with a with expression, so flags set
 * by earlier stages stay in place. The publisher calls them in the order start, fetch, export,
 * package and complete, with stop or failure ending a run early. Packaging percentages from the
 * archiver arrive through the explicit IProgress<PackagingProgressReport> implementation.
 */
using Surpass.ItemPorting.Packaging;

namespace Surpass.Publisher.Features.Publish._Internals;

public class PublishProgressReporter(IProgress<PublishProgress> progress) : IProgress<PackagingProgressReport>
{
	private PublishProgress _report = new();

	private PublishProgress Report
	{
		get => _report;
		// Storing the value before reporting it keeps the field and the last published snapshot
		// identical.
		set => progress.Report(_report = value);
	}

	/// <summary>
	/// Starts from a fresh snapshot, dropping completion, stop and failure flags left by an earlier
	/// run.
	/// </summary>
	public void StartPublishing()
		=> Report = new() { IsPublishing = true };

	public void StartFetching()
		=> Report = Report with
		{
			IsPublishing = true,
			IsFetching = true,
			FetchingItemNumber = 0,
			IsFetchingCompleted = false,
		};

	/// <summary>
	/// Counts items one at a time: the third call after StartFetching reports FetchingItemNumber 3.
	/// </summary>
	public void StartFetchingNextItem()
		=> Report = Report with
		{
			IsPublishing = true,
			IsFetching = true,
			FetchingItemNumber = Report.FetchingItemNumber + 1,
			IsFetchingCompleted = false,
		};

	public void CompleteFetching()
		=> Report = Report with
		{
			IsFetching = false,
			IsFetchingCompleted = true,
		};

	public void StartExporting()
		=> Report = Report with
		{
			IsPublishing = true,
			IsExporting = true,
			IsExportingCompleted = false,
		};

	public void CompleteExporting()
		=> Report = Report with
		{
			IsExporting = false,
			IsExportingCompleted = true,
		};

	public void StartPackaging()
		=> Report = Report with
		{
			IsPublishing = true,
			IsPackaging = true,
			PackagingPercent = 0,
			IsPackagingCompleted = false,
		};

	public void SetPackagingPercent(int percent)
		=> Report = Report with
		{
			IsPublishing = true,
			IsPackaging = true,
			PackagingPercent = percent,
			IsPackagingCompleted = false,
		};

	public void CompletePackaging()
		=> Report = Report with
		{
			IsPackaging = false,
			PackagingPercent = 100,
			IsPackagingCompleted = true,
		};

	public void CompletePublishing()
		=> Report = Report with
		{
			IsPublishing = false,
			IsPublishingCompleted = true,
		};

	public void StopPublishing()
		=> Report = Report with
		{
			IsStopped = true,
			IsPublishing = false,
			IsFetching = false,
			IsExporting = false,
			IsPackaging = false,
		};

	public void FailedPublishing()
		=> Report = Report with
		{
			IsFailed = true,
			IsPublishing = false,
			IsFetching = false,
			IsExporting = false,
			IsPackaging = false,
		};

	void IProgress<PackagingProgressReport>.Report(PackagingProgressReport report) => SetPackagingPercent(report.PercentCompleted);
}
