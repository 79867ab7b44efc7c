/*
 * Report type that reuses the shared header, fields and actions, because its Fields and Actions
 * subclasses declare nothing new.
 */
namespace TelteFen.Tools.PerfCollector.SQLStatementCompleted
{
    public class SQLStatementCompletedReport : _BaseReport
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
