/*
 * Checks a hotspot question after the inherited question checks. A background image must exist,
 * and the zone needs the right number of points for its shape. Rectangle points, taken in their
 * Order sequence, must trace an axis-aligned rectangle, and every point must sit within the image.
 * The four checks run independently, and their messages are merged and de-duplicated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Surpass.Common.SurpassApi;

namespace Surpass.Export.SyreRia;

[PublicAPI]
public class HotspotQuestionValidator : QuestionValidator<HotspotQuestion>
{
    private const string _answerAreaComponentName = "Answer area";

    public HotspotQuestionValidator(IHtmlValidator htmlValidator) : base(htmlValidator)
    {
        //ctor
    }

    public override IEnumerable<ErrorMessage> Validate(HotspotQuestion item, ExportSettings settings)
    {
        return base.Validate(item, settings)
            .Concat(ValidateHotspotBackgroundImage(item))
            .Concat(ValidateHotspotPointsCount(item))
            .Concat(ValidateHotspotPointsOrder(item))
            .Concat(ValidateHotspotPointsInsideImage(item))
            .Distinct()
            .ToArray();
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotBackgroundImage(HotspotQuestion item)
    {
        if (item.BackgroundImage == null)
            yield return new ErrorMessage(ErrorLevel.Error,
                $"{_answerAreaComponentName}: hotspot background image is blank");
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotPointsCount(HotspotQuestion item)
    {
        // Only Rectangle and Polygon have a count rule; any other HotspotType yields nothing.
        switch (item.HotspotType)
        {
            case HotspotType.Rectangle:
                if (item.HotspotZonePoints.Count() != 4)
                    yield return new ErrorMessage(ErrorLevel.Error,
                        $"{_answerAreaComponentName}: the rectangular hotspot zone is not defined by 4 points");
                break;
            case HotspotType.Polygon:
                // A polygon needs at least 3 points, so a triangle passes and 2 points fail.
                if (item.HotspotZonePoints.Count() < 3)
                    yield return new ErrorMessage(ErrorLevel.Error,
                        $"{_answerAreaComponentName}: the polygon hotspot zone is not defined by 3 or more points");
                break;
        }
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotPointsOrder(HotspotQuestion item)
    {
        var points = item.HotspotZonePoints
            .OrderBy(x => x.Order)
            .Select(x => x.Point)
            .ToArray();

        // Only 4-point rectangles are tested here, so a wrong point count is reported once, by the
        // count check.
        if (item.HotspotType == HotspotType.Rectangle && points.Length == 4 && !IsRectangle(points))
            yield return new ErrorMessage(ErrorLevel.Error,
                $"{_answerAreaComponentName}: rectangular hotspot is not rectangular, or the points are ordered incorrectly");
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotPointsInsideImage(HotspotQuestion item)
    {
        // Without an image there are no bounds to test, and the missing image is already reported
        // by the background check.
        if (item.BackgroundImage == null) yield break;

        // Bounds are inclusive: on an image 200 wide and 100 high, Top 100 and Left 200 pass, but
        // Top 101 fails.
        if (item.HotspotZonePoints.Select(x => x.Point).Any(point =>
                point.Top < 0 ||
                point.Top > item.BackgroundImage.Height ||
                point.Left < 0 ||
                point.Left > item.BackgroundImage.Width
                ))
            yield return new ErrorMessage(ErrorLevel.Error,
                $"{_answerAreaComponentName}: a hotspot point has been placed outside of the image");
    }

    /// <summary>
    /// Requires edges 0-1 and 2-3 to be horizontal (same Top) and edges 1-2 and 3-0 to be vertical
    /// (same Left). Corners as (Top, Left) in the order (0,0), (0,10), (5,10), (5,0) pass; the same
    /// corners starting with a vertical edge fail.
    /// </summary>
    private static bool IsRectangle(HotspotPoint[] points) =>
        points.Length == 4 &&
        points[0].Top == points[1].Top &&
        points[1].Left == points[2].Left &&
        points[2].Top == points[3].Top &&
        points[3].Left == points[0].Left;
}
