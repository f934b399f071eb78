/*
 * Holds a scaling range that is valid only when Min is strictly below Max; for example, 5 to 5
 * throws.
 */
namespace Surpass.Publisher.Features.Publish;

public record ScoreScalingSettings(int Min, int Max)
{
    public void Validate()
    {
        if (Min >= Max)
            throw new AppException(AppErrorCode.ValidationFailed, "Scaling minimum cannot be equal or bigger than scaling maximum");
    }
}
