/*
 * Holds one href string, left null when not set.
 */
namespace TelteFen.Tools.DevOps
{
    public class WorkItemType
    {
        public string href { get; set; }
    }
}
