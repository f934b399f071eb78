/*
 * Tracks the phases of an import (folders, media, items, item list) and pushes an ImportProgress
 * record snapshot to an IProgress sink after every change. Each Start or Finish call copies the
 * last snapshot with one field changed, so earlier phase states carry over. Per-item and per-media
 * percentages accumulate as floats and are rounded only when reported, so rounding error does not
 * build up.
 */
using System;

namespace Surpass.Import
{
    public class ImportProgressReporter
    {
        private readonly IProgress<ImportProgress> _progress;
        private readonly float _percentPerItemImported;
        private readonly float _percentPerMediaImported;
        private float _mediaPercentRaw;
        private float _itemPercentRaw;

        public ImportProgressReporter(IProgress<ImportProgress> progress, int itemsCount, int mediaCount)
        {
            _progress = progress;
            // With 3 items each step is 100f/3, about 33.33. The running sums 33.3, 66.7 and 100
            // report 33, 67 and 100. A count of zero gives a zero step, which avoids dividing by
            // zero.
            _percentPerItemImported = itemsCount > 0 ? 100f/ itemsCount : 0;
            _percentPerMediaImported = mediaCount > 0 ? 100f/mediaCount : 0;
        }


        private ImportProgress _report = new ImportProgress();

        private ImportProgress Report
        {
            get => _report;
            // The setter both stores the new snapshot and reports it, so every assignment emits
            // exactly one progress update.
            set => _progress.Report(_report = value);
        }

        public void StartCreatingFolders() => Report = Report with { CreatingFolders = ProcessStatus.InProgress };
        public void FinishCreatingFolders() => Report = Report with { CreatingFolders = ProcessStatus.Done };
        public void StartImportingMedia() => Report = Report with { ImportingMedia = ProcessStatus.InProgress, ImportingMediaPercent = 0 };

        public void MediaImported()
        {
            _mediaPercentRaw += _percentPerMediaImported;
            Report = Report with { ImportingMediaPercent = (int)Math.Round(_mediaPercentRaw, MidpointRounding.AwayFromZero)};
        }
        /// <summary>
        /// Sets 100 at the end, whatever value the accumulated rounding reached.
        /// </summary>
        public void FinishImportingMedia() =>Report = Report with { ImportingMedia = ProcessStatus.Done, ImportingMediaPercent = 100 };
        public void StartImportingItems() => Report = Report with { ImportingItems = ProcessStatus.InProgress, ImportingItemsPercent = 0 };

        public void ItemImported()
        {
            _itemPercentRaw += _percentPerItemImported;
            Report = Report with { ImportingItemsPercent = (int)Math.Round(_itemPercentRaw, MidpointRounding.AwayFromZero) };
        }
        public void FinishImportingItems() => Report = Report with { ImportingItems = ProcessStatus.Done, ImportingItemsPercent = 100 };
        public void StartCreatingItemList() => Report = Report with { CreatingItemList = ProcessStatus.InProgress };
        public void FinishCreatingItemList() => Report = Report with { CreatingItemList = ProcessStatus.Done };

        public void FailedImport() => Report = Report with { ImportFailed = true };
    }
}
