/*
 * Carries one href string, which is null until assigned.
 */
namespace TelteFen.Tools.DevOps
{
    public class WorkItemRevisions
    {
        public string href { get; set; }
    }
}
