/*
 * TbsQuestion type, adding no members beyond Question.
 */
namespace Surpass.Export.SyreRia;
public record TbsQuestion : Question, IEquatable<TbsQuestion>
{
}
