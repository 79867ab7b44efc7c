/*
 * Report type with the same shape as the wait-completed report: Fields are empty, and Actions add
 * two properties of member-less types. Any values bound to those two properties therefore carry no
 * data.
 */
namespace TelteFen.Tools.PerfCollector.WaitInfo
{
    public class WaitInfoReport : _BaseReport
    {
        public Fields Fields { get; set; }
        public Actions Actions { get; set; }
    }
    public class Fields : _Fields
    {

    }

    public class Actions : _Actions
    {
        public AttachActivityIdXfer attach_activity_id_xfer { get; set; }
        public AttachActivityId attach_activity_id { get; set; }
    }

    public class AttachActivityIdXfer
    {

    }

    public class AttachActivityId
    {

    }
}
