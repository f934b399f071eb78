/*
 * Exception raised for application update failures, always carrying the Unknown error code.
 */
namespace Surpass.Publisher.Features.AutoUpdate;

public class AppUpdateException(string message)
	: AppException(AppErrorCode.Unknown, message)
{
}
