/*
 * Record bundling a sequence of keycode strings with two flags for loading exam content and
 * suppressing computer-marking items.
 */
using System.Collections.Generic;

namespace Surpass.Publisher.Features.LawSchoolHtmlExport._Internals
{
    public record LawSchoolExamsKeycodesFilter(
        IEnumerable<string> Keycodes,
        bool LoadExamContent,
        bool SuppressComputerMarkingItems
    );

}
