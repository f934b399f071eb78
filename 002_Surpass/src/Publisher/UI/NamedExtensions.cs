/*
 * Lets any value be wrapped with a display name by calling ToNamed on it.
 */
namespace Surpass.Publisher.UI;

public static class NamedExtensions
{
	public static Named<X> ToNamed<X>(this X value, string name)
	{
		return new Named<X>(value, name);
	}
}
