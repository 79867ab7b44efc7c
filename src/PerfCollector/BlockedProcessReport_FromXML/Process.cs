/*
 * Holds one process from a blocked-process report as a flat set of lowercase properties with no
 * JsonProperty attributes, so each binds by its own name. Most values are strings. The four
 * timestamps are non-nullable DateTime, so a missing one reads as DateTime.MinValue, and
 * lasttranstarted cannot be null here, unlike in the Process under BlockedProcessReport. Names
 * such as xactid and currentdb carry no @ mapping here, so the data must use the bare key names.
 */
using System;

namespace TelteFen.Tools.PerfCollector.BlockedProcessReport_FromXML
{
    public class Process
    {
        public string clientapp { get; set; }
        public string clientoption1 { get; set; }
        public string clientoption2 { get; set; }
        public string currentdb { get; set; }
        public string currentdbname { get; set; }
        public string ecid { get; set; }
        public string hostname { get; set; }
        public string hostpid { get; set; }
        public string id { get; set; }
        public string inputbuf { get; set; }
        public string isolationlevel { get; set; }
        public string kpid { get; set; }
        public DateTime lastattention { get; set; }
        public DateTime lastbatchcompleted { get; set; }
        public DateTime lastbatchstarted { get; set; }
        public DateTime lasttranstarted { get; set; }
        public string lockMode { get; set; }
        public string lockTimeout { get; set; }
        public string loginname { get; set; }
        public string logused { get; set; }
        public string ownerId { get; set; }
        public string priority { get; set; }
        public string sbid { get; set; }
        public string schedulerid { get; set; }
        public string spid { get; set; }
        public string status { get; set; }
        public string taskpriority { get; set; }
        public string trancount { get; set; }
        public string transactionname { get; set; }
        public string waitresource { get; set; }
        public string waittime { get; set; }
        public string xactid { get; set; }
        public string XDES { get; set; }
    }
}
