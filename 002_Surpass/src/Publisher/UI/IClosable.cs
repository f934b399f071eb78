/*
 * Exposes a single Close action that callers can invoke without knowing the concrete type.
 */
namespace Surpass.Publisher.UI;

public interface IClosable
{
    void Close();
}
