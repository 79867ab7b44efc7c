/*
 * Holds a query's as-of time, query and result types, Column and WorkItem lists that both start
 * empty, and a ProjectName string.
 */
namespace TelteFen.Tools.DevOps
{
    public class WIQL
    {
        public DateTime asOf { get; set; }
        public string queryType { get; set; } = string.Empty;
        public string queryResultType { get; set; } = string.Empty;
        public List<Column> columns { get; set; } = new();
        public List<WorkItem> workItems { get; set; } = new();
        public string ProjectName { get; set; } = string.Empty;
    }
}
