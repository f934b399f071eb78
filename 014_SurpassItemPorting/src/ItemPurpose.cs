/*
 * Item purpose with explicit values. Unspecified is 0, so a default-initialized value reads as
 * Unspecified.
 */
namespace Surpass.Export;

public enum ItemPurpose
{
    Unspecified = 0,
    Summative = 1,
    Formative = 2
}
