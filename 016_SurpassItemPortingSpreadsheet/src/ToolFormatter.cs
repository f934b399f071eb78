/*
 * Maps a tool to a label, "" when blank, and a "tool_"-prefixed type.
 */
namespace Surpass.ItemPorting.Spreadsheet;

public class ToolFormatter : IToolFormatter
{
	public ToolData Format(ItemTool tool)
	{
		return new ToolData
		{
			Label = string.IsNullOrWhiteSpace(tool.Label)
				? "\"\""
				: tool.Label,
			Type = "tool_" + tool.Type.ToLowerFirstChar(),
		};
	}
}
