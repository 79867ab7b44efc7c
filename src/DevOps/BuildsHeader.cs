/*
 * Pairs a count with a list of BuildDetails entries, null until assigned.
 */
namespace TelteFen.Tools.DevOps
{
    public class BuildsHeader
    {
        public int count { get; set; }
        public List<BuildDetails> value { get; set; }
    }
}
