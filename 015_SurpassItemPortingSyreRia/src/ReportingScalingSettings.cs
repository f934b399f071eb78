/*
 * Carries a Min and Max pair of integers for reporting scaling.
 */
namespace Surpass.Export.SyreRia;

public record ReportingScalingSettings(int Min, int Max) {
    /// <summary>
    /// The positional parameters only seed these fields, and init accessors can override them.
    /// </summary>
    private readonly int min = Min;

    private readonly int max = Max;

    public int Min {
        get => min;
        init => min = value;
    }

    public int Max {
        get => max;
        init => max = value;
    }
}
