/*
 * Adapts a caller-supplied suggestion delegate to the LazyItemsSource base: each batch request is
 * forwarded with only the args' text, the skip count and the cancellation token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Surpass.Common.Wpf.Controls;

public class TextSuggestionsSource : LazyItemsSource<string, LoadTextSuggestionsArgs>
{
    public TextSuggestionsSource(GetTextSuggestionsDelegate loadNextAsync)
    {
		LoadNextAsyncAction = loadNextAsync;
	}
    private GetTextSuggestionsDelegate LoadNextAsyncAction;

    protected override Task<Batch<string>> LoadNextAsync(LoadTextSuggestionsArgs args, int skip, CancellationToken cancellationToken)
    {
		return LoadNextAsyncAction(args.Text, skip, cancellationToken);
    }
}
