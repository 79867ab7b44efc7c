/*
 * Report type whose Fields add six values to the shared event fields: a dop count, three _kb sizes
 * held as Int64 and two percentages held as int. All six are zero when absent, and Actions adds
 * nothing.
 */
using System;

namespace TelteFen.Tools.PerfCollector.QueryMemoryGrantUsage
{
    public class QueryMemoryGrantUsageReport : _BaseReport
    {
        public Fields Fields { get; set; }
        public Actions Actions { get; set; }
    }

    public class Fields : _Fields
    {
        public int dop { get; set; }
        public Int64 granted_memory_kb { get; set; }
        public int granted_percent { get; set; }
        public Int64 ideal_memory_kb { get; set; }
        public int usage_percent { get; set; }
        public Int64 used_memory_kb { get; set; }
    }

    public class Actions : _Actions
    {

    }

}
