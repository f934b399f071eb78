/*
 * Short-answer question type, adding no members beyond Question.
 */
namespace Surpass.Export.SyreRia;
public record ShortAnswerQuestion : Question, IEquatable<ShortAnswerQuestion>
{
}
