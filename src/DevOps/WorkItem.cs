namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// One work item. A WIQL result fills only id and url; a fetched work item fills the rest.
    /// </summary>
    public class WorkItem
    {
        public int id { get; set; }
        public int rev { get; set; }
        public Fields fields { get; set; }
        public _Links _links { get; set; }
        public string url { get; set; }
    }
}
