namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// An identity as a work item field holds it.
    /// </summary>
    public class SystemAssignedTo
    {
        public string displayName { get; set; }
        public string url { get; set; }
        public _Links _links { get; set; }
        public string id { get; set; }
        public string uniqueName { get; set; }
        public string imageUrl { get; set; }
        public string descriptor { get; set; }
    }
}
