/*
 * Throws a ValidationFailed AppException unless height is at least 100 and no more than
 * screenResolutionHeight; for example, 100 passes and 99 fails.
 */
namespace Surpass.Publisher.Features.Publish;

public class MediaHeightValidator
{
    public static void Validate(int height, int screenResolutionHeight)
    {
        if (height < 100)
            throw new AppException(AppErrorCode.ValidationFailed, "Media height cannot be less than 100 pixels");

        if (height > screenResolutionHeight)
            throw new AppException(AppErrorCode.ValidationFailed, "Media height cannot be bigger than view resolution height");
    }
}
