/*
 * ItemOption describes one answer choice: its answer columns, label, whether it is correct or
 * exclusive, its rationale text and its assistive media.
 */
using System.Text;

namespace Surpass.Export.AdobeInDesign;

public record ItemOption
{
	public long Id { get; init; }
	public IEnumerable<MultimediaComponent> AnswerColumns { get; init; } = [];
	public string Label { get; init; }
	public bool Correct { get; init; }
	public bool ExclusiveOption { get; init; }
	public string RationaleText { get; init; }
	public AssistiveMedia AssistiveMedia { get; init; }

	protected virtual bool PrintMembers(StringBuilder builder)
	{
		builder.Append("Id = ");
		builder.Append(Id.ToString());
		builder.Append(", AnswerColumns = ");
		builder.Append((object?)AnswerColumns);
		builder.Append(", Label = ");
		// Label, RationaleText and AssistiveMedia have no initializer. When one is left null,
		// Append(object?) adds nothing, so only its caption, such as ", Label = ", appears.
		builder.Append((object?)Label);
		builder.Append(", Correct = ");
		// Booleans print as True or False through bool.ToString.
		builder.Append(Correct.ToString());
		builder.Append(", ExclusiveOption = ");
		builder.Append(ExclusiveOption.ToString());
		builder.Append(", RationaleText = ");
		builder.Append((object?)RationaleText);
		builder.Append(", AssistiveMedia = ");
		builder.Append((object?)AssistiveMedia);
		return true;
	}
}
