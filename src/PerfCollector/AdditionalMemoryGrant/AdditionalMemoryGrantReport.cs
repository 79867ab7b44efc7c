/*
 * A report type whose Fields and Actions add no members, so it carries only what _BaseReport,
 * _Fields and _Actions define.
 */
using TelteFen.Tools.PerfCollector.BlockedProcessReport_FromXML;

namespace TelteFen.Tools.PerfCollector.AdditionalMemoryGrant
{
    public class AdditionalMemoryGrantReport : _BaseReport
    {
        public Fields Fields { get; set; }
        public Actions Actions { get; set; }
    }
    public class Fields : _Fields
    {
    }

    public class Actions : _Actions
    {
    }
}
