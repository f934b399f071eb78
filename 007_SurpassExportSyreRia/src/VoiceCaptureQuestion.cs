/*
 * Voice-capture question type, adding no members beyond Question.
 */
namespace Surpass.Export.SyreRia;
public record VoiceCaptureQuestion : Question, IEquatable<VoiceCaptureQuestion>
{
}
