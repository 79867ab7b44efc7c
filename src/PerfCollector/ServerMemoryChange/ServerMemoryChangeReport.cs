/*
 * Report type whose Fields and Actions inherit the shared members and declare none of their own.
 */
namespace TelteFen.Tools.PerfCollector.ServerMemoryChange
{
    public class ServerMemoryChangeReport : _BaseReport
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
