namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// The _links object: each member is a link object holding its href. Which members are set
    /// depends on the resource that carries it.
    /// </summary>
    public class _Links
    {
        public Self self { get; set; }
        public Web web { get; set; }
        public Html html { get; set; }
        public Fields fields { get; set; }
        public WorkItemUpdates workItemUpdates { get; set; }
        public WorkItemRevisions workItemRevisions { get; set; }
        public WorkItemComments workItemComments { get; set; }
        public WorkItemType workItemType { get; set; }
        public Avatar avatar { get; set; }
        public SourceVersionDisplayUri sourceVersionDisplayUri { get; set; }
        public Timeline timeline { get; set; }
        public Badge badge { get; set; }
    }
}
