/*
 * Models a blocked-process report as JSON. BlockReport holds Fields and Actions, and Fields
 * carries both the raw blocked_process text and a parsed BlockedProcessReport tree. That tree
 * splits into the blocked side and the blocking side, and each wraps one Process with its session
 * details and an ExecutionStack of Frames. Key names, some with a leading @ and some with hyphens,
 * are fixed by Json.NET JsonProperty attributes, so C# property names can change without breaking
 * binding.
 */
using System;
using System.Collections.Generic;

namespace TelteFen.Tools.PerfCollector.BlockedProcessReport
{
    public class BlockReport : _BaseReport
    {
        public Fields Fields { get; set; }
        public Actions Actions { get; set; }
    }
    public class Fields : _Fields
    {
        /// <summary>
        /// Starts empty rather than null; deserialization still fills it, but it is left out of any
        /// output.
        /// </summary>
        public string blocked_process { get; set; } = "";

        /// <summary>
        /// Maps the hyphenated key, which cannot be a C# name, and stays null when the key is
        /// missing.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("blocked-process-report")]
        public BlockedProcessReport? Blocked_Process { get; set; }

        /// <summary>
        /// Json.NET calls a public bool method named ShouldSerialize plus the property name by
        /// convention. Returning false drops blocked_process from every serialized output, while
        /// deserialization still fills it.
        /// </summary>
        public bool ShouldSerializeblocked_process()
        {
            // Return false to skip serialization
            return false;
        }
    }

    public class Actions : _Actions
    {
    }
    /// <summary>
    /// Root of the parsed report. Either side stays null when its key is absent.
    /// </summary>
    public  class BlockedProcessReport
    {
        [Newtonsoft.Json.JsonProperty("monitorLoop")]
        public string? MonitorLoop { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("blocked-process")]
        public BlockedProcess? BlockedProcess { get; set; }
        [Newtonsoft.Json.JsonProperty("blocking-process")]
        public BlockingProcess? BlockingProcess { get; set; }
    }

    /// <summary>
    /// These wrappers exist because the JSON nests each side's details under a process key rather
    /// than placing them directly.
    /// </summary>
    public class BlockedProcess
    {
        public Process? process { get; set; }
    }

    public class BlockingProcess
    {
        public Process? process { get; set; }

    }

    /// <summary>
    /// Almost every attribute is kept as a string, so numeric values such as spid or waittime need
    /// parsing before use; the empty defaults avoid nulls when a key is missing.
    /// </summary>
    public class Process
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string? Id { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("taskpriority")]
        public string? Taskpriority { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("logused")]
        public string? Logused { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("waitresource")]
        public string? Waitresource { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("waittime")]
        public string? Waittime { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("ownerId")]
        public string? OwnerId { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("transactionname")]
        public string? Transactionname { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("XDES")]
        public string? XDES { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("lockMode")]
        public string? LockMode { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("schedulerid")]
        public string? Schedulerid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("kpid")]
        public string? Kpid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("status")]
        public string? Status { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("spid")]
        public string? Spid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("sbid")]
        public string? Sbid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("ecid")]
        public string? Ecid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("priority")]
        public string? Priority { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("trancount")]
        public string? Trancount { get; set; } = "";
        /// <summary>
        /// Only lasttranstarted is nullable. The other three timestamps take DateTime.MinValue when
        /// absent, and a JSON null for them makes Json.NET throw during conversion.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lasttranstarted")]
        public DateTime? Lasttranstarted { get; set; }
        [Newtonsoft.Json.JsonProperty("lastbatchstarted")]
        public DateTime Lastbatchstarted { get; set; }
        [Newtonsoft.Json.JsonProperty("lastbatchcompleted")]
        public DateTime Lastbatchcompleted { get; set; }
        [Newtonsoft.Json.JsonProperty("lastattention")]
        public DateTime Lastattention { get; set; }
        [Newtonsoft.Json.JsonProperty("clientapp")]
        public string? Clientapp { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("hostname")]
        public string? Hostname { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("hostpid")]
        public string? Hostpid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("loginname")]
        public string? Loginname { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@isolationlevel")]
        public string? Isolationlevel { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@xactid")]
        public string? Xactid { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@currentdb")]
        public string? Currentdb { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@currentdbname")]
        public string? Currentdbname { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@lockTimeout")]
        public string? LockTimeout { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@clientoption1")]
        public string? Clientoption1 { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@clientoption2")]
        public string? Clientoption2 { get; set; } = "";
        /// <summary>
        /// The executionStack and inputbuf properties have no JsonProperty, so they bind by their
        /// own property names.
        /// </summary>
        public ExecutionStack? executionStack { get; set; }

        public string? inputbuf { get; set; } = "";
    }
    public class ExecutionStack
    {
        /// <summary>
        /// Starts as an empty list, so code can enumerate it before any frame is added, though the
        /// entries themselves may be null.
        /// </summary>
        public List<Frame?>? frame { get; set; } = new List<Frame?>();
    }
    /// <summary>
    /// Statement offsets and the line number are kept as strings, like the rest of the Process
    /// data.
    /// </summary>
    public class Frame
    {
        [Newtonsoft.Json.JsonProperty("@line")]
        public string? Line { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@stmtend")]
        public string? Stmtend { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@sqlhandle")]
        public string? Sqlhandle { get; set; } = "";
        [Newtonsoft.Json.JsonProperty("@stmtstart")]
        public string? Stmtstart { get; set; } = "";
    }
}
