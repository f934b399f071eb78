/*
 * Validates hotspot questions by running the inherited question checks and then four geometry
 * checks on the background image and zone points, merging the Error messages and removing repeats.
 * The checks are independent. A missing image gives one error and also skips the inside-image
 * test. A rectangle with the wrong point count skips the shape test, so it is not reported twice.
 */
namespace Surpass.ItemPorting.SyreRia;

public class HotspotQuestionValidator : QuestionValidator<HotspotQuestion>
{
    private const string _answerAreaComponentName = "Answer area";

    public HotspotQuestionValidator(IHtmlValidator htmlValidator)
        : base(htmlValidator)
    {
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
        {
            yield return new ErrorMessage(ErrorLevel.Error, $"{_answerAreaComponentName}: hotspot background image is blank");
        }
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotPointsCount(HotspotQuestion item)
    {
        switch (item.HotspotType)
        {
            case HotspotType.Rectangle:
                // A rectangle needs exactly 4 points, a polygon needs at least 3, and hotspot
                // types other than Rectangle and Polygon get no count check.
                if (item.HotspotZonePoints.Count() != 4)
                {
                    yield return new ErrorMessage(ErrorLevel.Error, $"{_answerAreaComponentName}: the rectangular hotspot zone is not defined by 4 points");
                }

                break;
            case HotspotType.Polygon:
                if (item.HotspotZonePoints.Count() < 3)
                {
                    yield return new ErrorMessage(ErrorLevel.Error, $"{_answerAreaComponentName}: the polygon hotspot zone is not defined by 3 or more points");
                }

                break;
        }
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotPointsOrder(HotspotQuestion item)
    {
        // Points are sorted by their Order value, not by list position, so the shape test follows
        // the drawing order.
        var points = item.HotspotZonePoints.OrderBy(x => x.Order).Select(x => x.Point).ToArray();

        if (item.HotspotType == HotspotType.Rectangle && points.Length == 4 && !IsRectangle(points))
        {
            yield return new ErrorMessage(ErrorLevel.Error, $"{_answerAreaComponentName}: rectangular hotspot is not rectangular, or the points are ordered incorrectly");
        }
    }

    private static IEnumerable<ErrorMessage> ValidateHotspotPointsInsideImage(HotspotQuestion item)
    {
        if (item.BackgroundImage == null)
        {
            yield break;
        }

        // Bounds are inclusive: a point with Top equal to the image Height, or Left equal to
        // Width, is still inside, and only negative or larger values trigger the error.
        if (item.HotspotZonePoints.Select(x => x.Point).Any(point => point.Top < 0 || point.Top > item.BackgroundImage.Height || point.Left < 0 || point.Left > item.BackgroundImage.Width))
        {
            yield return new ErrorMessage(ErrorLevel.Error, $"{_answerAreaComponentName}: a hotspot point has been placed outside of the image");
        }
    }

    /// <summary>
    /// Consecutive points must alternately share Top and then Left as the edges are walked in
    /// order. With (Top, Left) pairs, (0,0),(0,10),(5,10),(5,0) passes, but
    /// (0,0),(5,10),(0,10),(5,0) fails because P0 and P1 differ in Top.
    /// </summary>
    private static bool IsRectangle(HotspotPoint[] points)
    {
        return points.Length == 4
                    && points[0].Top == points[1].Top && points[1].Left == points[2].Left
                    && points[2].Top == points[3].Top && points[3].Left == points[0].Left;
    }
}
