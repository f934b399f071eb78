/*
 * An application exception that always carries the UPDATE_ERROR code with the given message.
 */
namespace Surpass.Publisher.App.Update
{
    public class AppUpdateException : AppException
    {
        public AppUpdateException(string message) : base(AppErrorCode.UPDATE_ERROR, message)
        {
        }
    }
}
