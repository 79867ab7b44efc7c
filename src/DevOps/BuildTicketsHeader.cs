/*
 * Pairs a count with a list of BuildWorkItem entries; the list starts null.
 */
namespace TelteFen.Tools.DevOps
{
    public class BuildTicketsHeader
    {
        public int count { get; set; }
        public List<BuildWorkItem> value { get; set; }
    }
}
