/*
 * Marking type with explicit values. Computer is 0 and therefore the default.
 */
namespace Surpass.Export;

public enum MarkingType
{
    Computer = 0,
    Human = 1
}
