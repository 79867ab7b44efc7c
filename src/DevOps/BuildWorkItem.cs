namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// Work item reference from a build's work-item list; the id comes as text.
    /// </summary>
    public class BuildWorkItem
    {
        public string id { get; set; }
        public string url { get; set; }
    }
}
