/*
 * Three severity levels with implicit values 0, 1 and 2 in declaration order.
 */
namespace Surpass.ItemPorting;

public enum ErrorLevel
{
    Information,
    Warning,
    Error
}
