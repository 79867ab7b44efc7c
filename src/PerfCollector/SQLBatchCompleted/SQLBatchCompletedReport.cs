/*
 * Report type built on the shared header, with Fields and Actions subclasses that add no members.
 */
namespace TelteFen.Tools.PerfCollector.SQLBatchCompleted
{
    public class SQLBatchCompletedReport : _BaseReport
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
