/*
 * Report type whose Fields and Actions add nothing to the shared _Fields and _Actions bases.
 */
namespace TelteFen.Tools.PerfCollector.ErrorReport
{
    public class ErrorReport : _BaseReport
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
