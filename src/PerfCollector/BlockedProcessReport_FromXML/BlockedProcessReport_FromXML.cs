/*
 * Maps a blocked-process report, once turned into JSON, onto objects. The root wraps the report,
 * which holds the blocked side and the blocking side, each wrapping one process, plus monitorLoop
 * as plain text. JsonProperty binds the hyphenated key names.
 */
using Newtonsoft.Json;

namespace TelteFen.Tools.PerfCollector.BlockedProcessReport_FromXML
{
    public class BlockRptFromXML
    {
        [JsonProperty("blocked-process-report")]
        public BlockedProcessReport blockedprocessreport { get; set; }
    }

    public class BlockedProcessReport
    {
        [JsonProperty("blocked-process")]
        public BlockedProcess blockedprocess { get; set; }

        [JsonProperty("blocking-process")]
        public BlockingProcess blockingprocess { get; set; }

        public string monitorLoop { get; set; }
    }

    public class BlockedProcess
    {
        public Process process { get; set; }
    }

    public class BlockingProcess
    {
        public Process process { get; set; }
    }


}
