/*
 * Plain data holders shared by the collector's report types. _BaseReport, _Fields and _Actions are
 * the bases that the report classes in the other namespaces build on, so a member added here
 * appears on all of them. String members start as empty strings, numeric members start at zero and
 * DateTime members start at DateTime.MinValue. A value missing from the source therefore reads the
 * same as a real empty or zero value. TransportCompressed and xEventTransport only bundle values
 * so they can be passed along as one object, and neither does any work.
 */
using Microsoft.SqlServer.XEvent.XELite;
using System;

namespace TelteFen.Tools.PerfCollector
{
    /// <summary>
    /// Carries three strings that the second constructor sets together. No argument is checked, so
    /// a null argument replaces the empty-string default.
    /// </summary>
    public class TransportCompressed
    {
        public string mType { get; set; } = "";
        public string cType { get; set; } = "";
        public string cString { get; set; } = "";

        public TransportCompressed()
        {
        }
        public TransportCompressed(string mType, string cType, string cString)
        {
            this.mType = mType;
            this.cType = cType;
            this.cString = cString;
        }
    }

    /// <summary>
    /// Pairs one server's configuration with one XELite event so both travel as a single object.
    /// The parameterless constructor leaves both null.
    /// </summary>
    public class xEventTransport
    {
        public ServerConfiguration sSQLServer { get; set; }
        public IXEvent xEvent { get; set; }

        public xEventTransport() { }

        public xEventTransport(ServerConfiguration sqlServer, IXEvent xevent)
        {
            this.sSQLServer = sqlServer;
            this.xEvent = xevent;
        }
    }

    /// <summary>
    /// Values taken from event actions. Counters and hashes use UInt64 or Int64 so that large
    /// values are not truncated, and collect_system_time stays DateTime.MinValue until assigned.
    /// </summary>
    public class _Actions
    {
        public string username { get; set; } = "";
        public string session_nt_username { get; set; } = "";
        public string server_instance_name { get; set; } = "";
        public string query_hash { get; set; } = "";
        public string client_app_name { get; set; } = "";
        public string nt_username { get; set; } = "";
        public string database_name { get; set; } = "";
        public string client_hostname { get; set; } = "";
        public string callstack { get; set; } = "";
        public string sql_text { get; set; } = "";
        public string server_principal_sid { get; set; } = "";
        public string plan_handle { get; set; } = "";
        public int session_id { get; set; }
        public int database_id { get; set; }
        public int cpu_id { get; set; }
        public UInt64 collect_cpu_cycle_time { get; set; }
        public int request_id { get; set; }
        public UInt64 task_time { get; set; }
        public Int64 session_resource_group_id { get; set; }
        public Int64 session_resource_pool_id { get; set; }
        public UInt64 query_plan_hash { get; set; }
        public DateTime collect_system_time { get; set; }
    }

    /// <summary>
    /// Header common to every report built on it. Name, SQLServerName and UUID default to empty
    /// strings, while CaptureDate and Timestamp stay DateTime.MinValue until assigned.
    /// </summary>
    public class _BaseReport
    {
        public string Name { get; set; } = "";
        public DateTime CaptureDate { get; set; }
        public DateTime Timestamp { get; set; }
        public string SQLServerName { get; set; } = "";
        public string UUID { get; set; } = "";
    }
    /// <summary>
    /// Event field values shared by the Fields classes of every report. A few subclasses add
    /// members on top of these, while most add none.
    /// </summary>
    public class _Fields
    {
        public string result { get; set; } = "";
        public string batch_text { get; set; } = "";
        public string wait_type { get; set; } = "";
        public string opcode { get; set; } = "";
        public string wait_resource { get; set; } = "";
        public string statement { get; set; } = "";
        public string parameterized_plan_handle { get; set; } = "";
        public string lock_mode { get; set; } = "";
        public string resource_owner_type { get; set; } = "";
        public string database_name { get; set; } = "";
        public string category { get; set; } = "";
        public string destination { get; set; } = "";
        public string message { get; set; } = "";
        public string connection_reset_option { get; set; } = "";
        public string object_name { get; set; } = "";
        public string data_stream { get; set; } = "";
        public string output_parameters { get; set; } = "";
        public string object_type { get; set; } = "";
        public UInt64 cpu_time { get; set; }
        public UInt64 duration { get; set; }
        public UInt64 page_server_reads { get; set; }
        public UInt64 physical_reads { get; set; }
        public UInt64 logical_reads { get; set; }
        public UInt64 writes { get; set; }
        public UInt64 spills { get; set; }
        public int row_count { get; set; }
        public UInt64 signal_duration { get; set; }
        public int last_row_count { get; set; }
        public int line_number { get; set; }
        public int offset { get; set; }
        public int offset_end { get; set; }
        public int wait_result { get; set; }
        public int database_id { get; set; }
        public int object_id { get; set; }
        public int index_id { get; set; }
        public UInt64 transaction_id { get; set; }
        public int error_number { get; set; }
        public int severity { get; set; }
        public int state { get; set; }
        /// <summary>
        /// Both bool fields default to false, so an event that lacks them reads as not user-defined
        /// and not intercepted.
        /// </summary>
        public bool user_defined { get; set; }
        public bool is_intercepted { get; set; }
        public int nest_level { get; set; }
        public int source_database_id { get; set; }
    }
}
