/*
 * Pairs a count with a Project list that starts empty rather than null.
 */
namespace TelteFen.Tools.DevOps
{
    public class ProjectsHeader
    {
        public int count { get; set; }
        public List<Project> value { get; set; } = new();
    }
}
