/*
 * Three severity levels, whose underlying values are 0, 1 and 2 in declared order.
 */
namespace Surpass.Export;

public enum ErrorLevel {
    Information, Warning, Error
}
