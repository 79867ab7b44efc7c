/*
 * Ranks alert severity, with Unknown at zero as the default value.
 */
namespace TelteFen.Tools.PerfCollector
{
    public enum AlertSeverity
    {
        Unknown = 0,
        Critical = 1,
        High = 2,
        Warning = 3,
        Information = 4,
    }
}
