/*
 * Declares an asynchronous, cancellable callback that returns a Batch of string suggestions for
 * given text.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Common.Wpf.Controls
{
    public delegate Task<Batch<string>> GetTextSuggestionsDelegate(string text, int skip, CancellationToken cancellationToken);
}
