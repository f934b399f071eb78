namespace Surpass.Export.SyreRia.Serialization;

/// <summary>
/// One flow of content in both forms the schema places it in: a flow of the presentation and a
/// flow of a response label. Extensions write every style to both.
/// </summary>
public record Flow(FlowType AsFlowType, Flow_MatType AsFlow_MatType);
