/*
 * Holds one team project under its JSON key names; lastUpdateTime is read from ISO text, so a
 * Z-suffixed value keeps its clock time with UTC kind.
 */
namespace TelteFen.Tools.DevOps
{
    /// <summary>
    /// One team project from the projects list.
    /// </summary>
    public class Project
    {
        public string id { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string url { get; set; }
        public string state { get; set; }
        public int revision { get; set; }
        public string visibility { get; set; }
        public DateTime lastUpdateTime { get; set; }
    }
}
