/*
 * Report type with empty Fields. Its Actions add two properties whose types declare no members, so
 * those properties can hold only an object with no data, and they stay null when absent.
 */
namespace TelteFen.Tools.PerfCollector.WaitCompleted
{
    public class WaitCompletedReport : _BaseReport
    {
        public Fields Fields { get; set; }
        public Actions Actions { get; set; }
    }

    public class Fields : _Fields
    {
    }

    public class Actions : _Actions
    {
        public AttachActivityId attach_activity_id { get; set; }
        public AttachActivityIdXfer attach_activity_id_xfer { get; set; }
    }

    public class AttachActivityId
    {

    }

    public class AttachActivityIdXfer
    {

    }

}
