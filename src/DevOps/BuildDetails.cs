/*
 * Holds one build's values. Each property name matches its JSON key exactly, so Json.NET binds
 * them without attributes and, by default, skips keys that have no property.
 */
namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// One build from the builds list.
    /// </summary>
    public class BuildDetails
    {
        public int id { get; set; }
        public string buildNumber { get; set; }
        public string status { get; set; }
        public string result { get; set; }
        public DateTime queueTime { get; set; }
        public DateTime startTime { get; set; }
        public DateTime finishTime { get; set; }
        public string url { get; set; }
        public string sourceBranch { get; set; }
        public string sourceVersion { get; set; }
        public Project project { get; set; }
        public _Links _links { get; set; }
        public Properties properties { get; set; }
        public TriggerInfo triggerInfo { get; set; }
        /// <summary>
        /// In the builds test the plans list and orchestrationPlan carry the same plan id.
        /// </summary>
        public List<Plan> plans { get; set; }
        public OrchestrationPlan orchestrationPlan { get; set; }
    }
}
