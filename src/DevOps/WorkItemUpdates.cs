/*
 * Wraps a single href string that begins as null.
 */
namespace TelteFen.Tools.DevOps
{
    public class WorkItemUpdates
    {
        public string href { get; set; }
    }
}
