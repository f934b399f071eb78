/*
 * Internal enum with three values: Solid, Regular and Brands.
 */
namespace Surpass.Common.Wpf.Controls;

enum FaFamily
{
    Solid,
    Regular,
    Brands,
}
