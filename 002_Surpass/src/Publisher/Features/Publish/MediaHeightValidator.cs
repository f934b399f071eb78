/*
 * Rejects a media height below 100 pixels or above the given screen resolution height with a
 * validation AppException. Both bounds are inclusive, so exactly 100 or exactly the resolution
 * height passes.
 */
namespace Surpass.Publisher.Features.Publish;

public class MediaHeightValidator
{
    public static void Validate(int height, int screenResolutionHeight)
    {
        if (height < 100)
        {
            throw new AppException(AppErrorCode.Validation, "Media height cannot be less than 100 pixels");
        }

        if (height > screenResolutionHeight)
        {
            throw new AppException(AppErrorCode.Validation, "Media height cannot be bigger than view resolution height");
        }
    }
}
