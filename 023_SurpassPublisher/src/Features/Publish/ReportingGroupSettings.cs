#if NETCOREAPP
namespace Surpass.Publisher.Features.Publish {
    /// <summary>
    /// Represents reporting group settings for organizing scores.
    /// </summary>
    public record ReportingGroupSettings {
        /// <summary>
        /// Indicates whether items without a designated grader type (i.e. non-scored items) are excluded from the results summary.
        /// </summary>
        public bool ExcludeNonScoredItems { get; set; } = true;
        /// <summary>
        /// Defines how to convert raw scores from the range [0; MaxScore] to a 50-point [0; 50] or 100-point [0; 100] range.
        /// </summary>
        public ScoreScalingSettings? ScoreScaling { get; set; }
        /// <summary>
        /// Specifies named reporting groups for organizing scores.
        /// </summary>
        public List<ReportingGroup> Groups { get; set; } = [];

        /// <summary>
        /// Throws an exception if the current settings are incorrectly specified.
        /// </summary>
        public void Validate() {
            ScoreScaling?.Validate();
            foreach(var group in Groups) {
                group.Validate();
            }
        }
    }
}
#endif
