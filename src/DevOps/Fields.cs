/*
 * Maps the fields of a DevOps work item from JSON with Newtonsoft.Json, where each JsonProperty
 * attribute binds a dotted key such as System.Title to a C# property. Most strings default to
 * empty, but BoardColumn and the Kanban column string start null. Dates, numbers and flags are
 * value types, so a key absent from the JSON leaves them at their defaults. The Custom keys carry
 * fields outside the System and Microsoft.VSTS sets.
 */
using Newtonsoft.Json;

namespace TelteFen.Tools.DevOps
{
    public class Fields
    {
        [JsonProperty("System.AreaPath")]
        public string SystemAreaPath { get; set; } = "";

        [JsonProperty("System.TeamProject")]
        public string SystemTeamProject { get; set; } = "";

        [JsonProperty("System.IterationPath")]
        public string SystemIterationPath { get; set; } = "";

        [JsonProperty("System.WorkItemType")]
        public string SystemWorkItemType { get; set; } = "";

        [JsonProperty("System.State")]
        public string SystemState { get; set; } = "";

        [JsonProperty("System.Reason")]
        public string SystemReason { get; set; } = "";

        [JsonProperty("System.AssignedTo")]
        public SystemAssignedTo SystemAssignedTo { get; set; }

        /// <summary>
        /// Having no JsonProperty, this binds to the JSON key href by property name, which
        /// Newtonsoft matches without regard to case by default.
        /// </summary>
        public string href { get; set; } = "";

        /// <summary>
        /// DateTime is not nullable, so a work item without this key keeps DateTime.MinValue rather
        /// than null; the same holds for the other date fields.
        /// </summary>
        [JsonProperty("System.CreatedDate")]
        public DateTime SystemCreatedDate { get; set; }

        [JsonProperty("System.CreatedBy")]
        public SystemCreatedBy SystemCreatedBy { get; set; }

        [JsonProperty("System.ChangedDate")]
        public DateTime SystemChangedDate { get; set; }

        [JsonProperty("System.ChangedBy")]
        public SystemChangedBy SystemChangedBy { get; set; }

        [JsonProperty("System.CommentCount")]
        public int SystemCommentCount { get; set; }

        [JsonProperty("System.Title")]
        public string SystemTitle { get; set; } = "";

        [JsonProperty("System.Description")]
        public string SystemDescription { get; set; } = "";

        [JsonProperty("System.BoardColumn")]
        public string SystemBoardColumn { get; set; }

        [JsonProperty("System.BoardColumnDone")]
        public bool SystemBoardColumnDone { get; set; }

        [JsonProperty("Microsoft.VSTS.Common.StateChangeDate")]
        public DateTime MicrosoftVSTSCommonStateChangeDate { get; set; }

        [JsonProperty("Microsoft.VSTS.Common.ClosedDate")]
        public DateTime MicrosoftVSTSCommonClosedDate { get; set; }

        [JsonProperty("Microsoft.VSTS.Common.ClosedBy")]
        public MicrosoftVSTSCommonClosedBy MicrosoftVSTSCommonClosedBy { get; set; }

        [JsonProperty("Microsoft.VSTS.Common.Priority")]
        public int MicrosoftVSTSCommonPriority { get; set; }

        [JsonProperty("Microsoft.VSTS.Common.StackRank")]
        public double MicrosoftVSTSCommonStackRank { get; set; }

        /// <summary>
        /// Declared as a nullable string, so callers should expect null here when the key is
        /// absent.
        /// </summary>
        [JsonProperty("Microsoft.VSTS.Build.FoundIn")]
        public string? MicrosoftVSTSBuildFoundIn { get; set; }

        /// <summary>
        /// The property name is the JSON key with its dot removed, the same naming scheme the other
        /// properties use.
        /// </summary>
        [JsonProperty("WEF_7F6BD3EAE4D249FBA517DE4DAB923978_Kanban.Column")]
        public string WEF_7F6BD3EAE4D249FBA517DE4DAB923978_KanbanColumn { get; set; }

        [JsonProperty("WEF_7F6BD3EAE4D249FBA517DE4DAB923978_Kanban.Column.Done")]
        public bool WEF_7F6BD3EAE4D249FBA517DE4DAB923978_KanbanColumnDone { get; set; }

        [JsonProperty("Custom.ReleaseNote")]
        public string CustomReleaseNote { get; set; } = "";

        [JsonProperty("Custom.SOLMEVIOPriority")]
        public string CustomSOLMEVIOPriority { get; set; } = "";

        [JsonProperty("Custom.UniqueIdTag")]
        public string CustomUniqueIdTag { get; set; } = "";
        /// <summary>
        /// Unlike the other Custom entries, the property name drops the Custom prefix, although the
        /// JSON key still carries it.
        /// </summary>
        [JsonProperty("Custom.ApplicationName")]
        public string ApplicationName { get; set; } = "";
    }
}
