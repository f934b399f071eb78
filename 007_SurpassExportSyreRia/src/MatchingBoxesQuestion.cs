/*
 * Record type adding no members to Question; record equality still separates it from sibling
 * question types.
 */
namespace Surpass.Export.SyreRia;

public record MatchingBoxesQuestion : Question
{
}
