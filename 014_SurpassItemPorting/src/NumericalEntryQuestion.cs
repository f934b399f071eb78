/*
 * Declares an empty record deriving from Question, with two naming-analyzer warnings suppressed
 * around it.
 */
#pragma warning disable IDE1006 // {PropertyName} naming
#pragma warning disable CA1707 // (datamodels)
namespace Surpass.Export.Spreadsheet;
public record NumericalEntryQuestion : Question
{
}
#pragma warning restore CA1707
#pragma warning restore IDE1006
