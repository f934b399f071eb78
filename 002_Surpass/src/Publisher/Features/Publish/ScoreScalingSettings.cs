/*
 * A score scaling range whose Validate requires Min to be strictly below Max; Min 10 with Max 10
 * is rejected.
 */
namespace Surpass.Publisher.Features.Publish;

public record ScoreScalingSettings(int Min, int Max)
{
    public void Validate()
    {
        if (Min >= Max)
        {
            throw new AppException(AppErrorCode.Validation, "Scaling minimum cannot be equal or bigger than scaling maximum");
        }
    }
}
