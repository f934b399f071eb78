/*
 * Select-from-a-list question type, adding no members beyond Question.
 */
namespace Surpass.Export.SyreRia;
public record SelectFromAListQuestion : Question, IEquatable<SelectFromAListQuestion>
{
}
