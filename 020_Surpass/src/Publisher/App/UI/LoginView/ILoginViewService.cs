/*
 * Declares the login operation for a view, which takes a Surpass URL, a username and a
 * LogSensitive password.
 */
using System.ComponentModel;
using System.Threading.Tasks;
using Surpass.Logging;

namespace Surpass.Publisher.App.UI.LoginView
{
    public interface ILoginViewService : IViewService
    {
        [Description("Login")]
        Task LoginAsync(string surpassUrl, string username, [LogSensitive] string password);
    }
}
