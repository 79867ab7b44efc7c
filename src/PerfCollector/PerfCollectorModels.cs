/*
 * Data types for a performance collector: alert rules and alert state, collector settings, drive
 * and log snapshots, counter definitions, weekly schedules and an outgoing PagerDuty event.
 * Configuration_Static holds process-wide settings, and its connection-string getters read them
 * afresh on every access, so a setter change shows in the next string built. Configuration is an
 * instance form of much of the same data, shaped for JSON. Schedule.DuringSchedule reads
 * TimePeriod strings to tell whether a moment falls inside a schedule. LastContact is a shared map
 * from a string key to a time.
 */
using Microsoft.Data.SqlClient;
using SOLMEVIO.Tools.Models.PerfCollector;
using System.Globalization;
using System.Text.Json.Serialization;

namespace TelteFen.Tools.PerfCollector
{
    /// <summary>
    /// One alert rule. The trigger comparison and value are kept as text, and the count and
    /// timeframe in minutes as integers, so any numeric comparison needs parsing elsewhere.
    /// </summary>
    public class AlertConfiguration
    {
        public string Id { get; set; } = "";
        public string GroupID { get; set; } = "";
        public string AlertName { get; set; } = "";
        public string SubName { get; set; } = "";
        public string AlertType { get; set; } = "";
        public string TypeID { get; set; } = "";
        public string TriggerComparison { get; set; } = "";
        public string TriggerValue { get; set; } = "";
        public int TriggerCount { get; set; }
        public int TriggerTimeframe_Min { get; set; }
        public string TriggerTimeframe_Measure { get; set; } = "";
        public string AdditionalData_1 { get; set; } = "";
        public AlertSeverity Severity { get; set; }
        public List<ServerConfiguration> ServerConfig { get; set; } = new List<ServerConfiguration>();

        /// <summary>
        /// A call with no arguments resolves to this overload, because C# prefers a candidate that
        /// needs no default values. The property initializers leave every string empty and
        /// ServerConfig an empty list.
        /// </summary>
        public AlertConfiguration()
        {
        }

        /// <summary>
        /// Every parameter is optional, so callers can name only what they need. For example, new
        /// AlertConfiguration(alertName: "X", triggerCount: 3) leaves every other string empty and
        /// Severity at AlertSeverity.Unknown.
        /// </summary>
        public AlertConfiguration(string id = "", string groupID = "", string alertName = "", string subName = "",
                                    string alertType = "",
                                    string typeID = "", string triggerComparison = "",
                                    string triggerValue = "", int triggerCount = 0,
                                    int triggerTimeframe_Min = 0, string triggerTimeframe_Measure = "",
                                    string additionalData_1 = "", AlertSeverity severity = AlertSeverity.Unknown,
                                    List<ServerConfiguration> serverConfig = null)
        {
            Id = id;
            GroupID = groupID;
            AlertName = alertName;
            SubName = subName;
            AlertType = alertType;
            TypeID = typeID;
            TriggerComparison = triggerComparison;
            TriggerValue = triggerValue;
            TriggerCount = triggerCount;
            TriggerTimeframe_Min = triggerTimeframe_Min;
            TriggerTimeframe_Measure = triggerTimeframe_Measure;
            AdditionalData_1 = additionalData_1;
            this.Severity = severity;
            // When the argument is omitted, ServerConfig starts as an empty list.
            this.ServerConfig = serverConfig ?? new List<ServerConfiguration>();
        }
    }

    /// <summary>
    /// Holds the first trigger time for a group and server pair. There is no parameterless
    /// constructor, so all three values must be supplied.
    /// </summary>
    public class AlertMonitor
    {
        public string GroupID { get; set; } = "";
        public string ServerName { get; set; } = "";
        public DateTime InitialTrigger { get; set; }

        public AlertMonitor(string groupID, string serverName, DateTime initialTrigger)
        {
            GroupID = groupID;
            ServerName = serverName;
            InitialTrigger = initialTrigger;
        }
    }

    /// <summary>
    /// Process-wide settings. The connection-string getters rebuild their result from the current
    /// static values on every read, and nothing is cached.
    /// </summary>
    public static class Configuration_Static
    {
        public static string CollectorDBName_0
        {
            get => "SQLMonitor";
        }

        /// <summary>
        /// Follows CurrentDBNumber, so there are at most 31 distinct names. A 30-day month never
        /// produces SQLMonitor_31.
        /// </summary>
        public static string CollectorDBName_X
        {
            get => $"SQLMonitor_{CurrentDBNumber}";
        }

        /// <summary>
        /// Local day of the month, 1 to 31, read from the clock on each access. On the 14th it is
        /// 14, which makes CollectorDBName_X "SQLMonitor_14". Reads on either side of local
        /// midnight differ.
        /// </summary>
        public static int CurrentDBNumber
        {
            get
            {
                return DateTime.Now.Day;
            }
        }

        public static bool APIActive { get; set; }

        public static bool LocalDBActive { get; set; }

        /// <summary>
        /// Targets CollectorDBName, which is master unless it is assigned. Server, user and
        /// password are copied only when not null; they start as empty strings, so null arises only
        /// if a caller assigns it, and then the builder's default stays. IntegratedSecurity follows
        /// CollectorDBWinAuth while user and password are still written. TrustServerCertificate is
        /// always false.
        /// </summary>
        [JsonIgnore]
        public static string CollectorDBConnectionString
        {
            get
            {
                var _tmpConnStr = new SqlConnectionStringBuilder();
                if (CollectorDBServerName != null)
                    _tmpConnStr.DataSource = CollectorDBServerName;
                if (CollectorDBUserName != null)
                    _tmpConnStr.UserID = CollectorDBUserName;
                if (CollectorDBPassword != null)
                    _tmpConnStr.Password = CollectorDBPassword;

                _tmpConnStr.InitialCatalog = CollectorDBName;
                _tmpConnStr.TrustServerCertificate = false;
                _tmpConnStr.IntegratedSecurity = CollectorDBWinAuth;
                return _tmpConnStr.ConnectionString;
            }
        }

        /// <summary>
        /// Built the same way as CollectorDBConnectionString, but the catalog is always the fixed
        /// SQLMonitor database.
        /// </summary>
        [JsonIgnore]
        public static string CollectorDBConnectionString_0
        {
            get
            {
                var _tmpConnStr = new SqlConnectionStringBuilder();
                if (CollectorDBServerName != null)
                    _tmpConnStr.DataSource = CollectorDBServerName;
                if (CollectorDBUserName != null)
                    _tmpConnStr.UserID = CollectorDBUserName;
                if (CollectorDBPassword != null)
                    _tmpConnStr.Password = CollectorDBPassword;

                _tmpConnStr.InitialCatalog = CollectorDBName_0;
                _tmpConnStr.TrustServerCertificate = false;
                _tmpConnStr.IntegratedSecurity = CollectorDBWinAuth;
                return _tmpConnStr.ConnectionString;
            }
        }

        /// <summary>
        /// Built the same way, but targets today's SQLMonitor_&lt;day&gt; database. Two reads made
        /// across local midnight return different catalogs.
        /// </summary>
        [JsonIgnore]
        public static string CollectorDBConnectionString_X
        {
            get
            {
                var _tmpConnStr = new SqlConnectionStringBuilder();
                if (CollectorDBServerName != null)
                    _tmpConnStr.DataSource = CollectorDBServerName;
                if (CollectorDBUserName != null)
                    _tmpConnStr.UserID = CollectorDBUserName;
                if (CollectorDBPassword != null)
                    _tmpConnStr.Password = CollectorDBPassword;

                _tmpConnStr.InitialCatalog = CollectorDBName_X;
                _tmpConnStr.TrustServerCertificate = false;
                _tmpConnStr.IntegratedSecurity = CollectorDBWinAuth;
                return _tmpConnStr.ConnectionString;
            }
        }

        /// <summary>
        /// DBNumber is not range-checked. For example, 3 gives catalog SQLMonitor_3, and 0 or 40
        /// pass through into the name unchanged.
        /// </summary>
        public static string CollectorDBConnectionString_Passed(int DBNumber)
        {
            var _tmpConnStr = new SqlConnectionStringBuilder();
            if (CollectorDBServerName != null)
                _tmpConnStr.DataSource = CollectorDBServerName;
            if (CollectorDBUserName != null)
                _tmpConnStr.UserID = CollectorDBUserName;
            if (CollectorDBPassword != null)
                _tmpConnStr.Password = CollectorDBPassword;

            _tmpConnStr.InitialCatalog = $"SQLMonitor_{DBNumber}";
            _tmpConnStr.TrustServerCertificate = false;
            _tmpConnStr.IntegratedSecurity = CollectorDBWinAuth;
            return _tmpConnStr.ConnectionString;
        }

        public static string CollectorDBServerName { get; set; } = "";
        public static bool CollectorDBWinAuth { get; set; } = false;
        public static string CollectorDBUserName { get; set; } = "";
        public static string CollectorDBPassword { get; set; } = "";
        /// <summary>
        /// The initial catalog used by CollectorDBConnectionString when nothing else is assigned.
        /// </summary>
        public static string CollectorDBName { get; set; } = "master";
        public static string APIBaseURL { get; set; } = "";
        public static int DaysToRetain { get; set; } = 7;
    }

    /// <summary>
    /// Instance form of the collector settings. Under JsonIgnore, the computed connection string is
    /// left out of JSON, while the raw server, user, password and database values are serialized as
    /// ordinary public properties.
    /// </summary>
    public class Configuration
    {
        public bool CollectorDBWinAuth { get; set; }
        public bool APIActive { get; set; }
        public bool LocalDBActive { get; set; }

        /// <summary>
        /// Built like Configuration_Static.CollectorDBConnectionString but from this instance's
        /// values, so two instances can point at different servers. There are no daily-database
        /// variants here.
        /// </summary>
        [JsonIgnore]
        public string CollectorDBConnectionString
        {
            get
            {
                var _tmpConnStr = new SqlConnectionStringBuilder();
                if (CollectorDBServerName != null)
                    _tmpConnStr.DataSource = CollectorDBServerName;
                if (CollectorDBUserName != null)
                    _tmpConnStr.UserID = CollectorDBUserName;
                if (CollectorDBPassword != null)
                    _tmpConnStr.Password = CollectorDBPassword;

                _tmpConnStr.InitialCatalog = CollectorDBName;
                _tmpConnStr.TrustServerCertificate = false;
                _tmpConnStr.IntegratedSecurity = CollectorDBWinAuth;
                return _tmpConnStr.ConnectionString;
            }
        }

        public string CollectorDBServerName { get; set; } = "";
        public string CollectorDBUserName { get; set; } = "";
        public string CollectorDBPassword { get; set; } = "";
        public string CollectorDBName { get; set; } = "master";
        public string APIBaseURL { get; set; } = "";
        public int DaysToRetain { get; set; } = 7;
        /// <summary>
        /// These defaults come from property initializers, so JSON that omits these keys keeps
        /// compression on and the RabbitMQ host and port shown.
        /// </summary>
        public bool CompressMessages { get; set; } = true;
        public string RabbitMQ_Host { get; set; } = "rabbitmq.collector.example";
        public int RabbitMQ_Port { get; set; } = 443;
    }

    /// <summary>
    /// Drive snapshot whose sizes are strings, so the type implies no unit or numeric form.
    /// </summary>
    public class DriveDetails
    {
        public string MachineName { get; set; } = "";
        public string VolumeName { get; set; } = "";
        public string DriveName { get; set; } = "";
        public string AvailableFreeSpace { get; set; } = "";
        public string TotalFreeSpace { get; set; } = "";
        public string TotalSize { get; set; } = "";

        public DriveDetails()
        {
        }

        /// <summary>
        /// Parameters are assigned in a different order from the signature, but all six are set.
        /// </summary>
        public DriveDetails(string machineName, string volumeName, string driveName, string availableFreeSpace,
                            string totalFreeSpace, string totalSize)
        {
            MachineName = machineName;
            VolumeName = volumeName;
            AvailableFreeSpace = availableFreeSpace;
            TotalSize = totalSize;
            DriveName = driveName;
            TotalFreeSpace = totalFreeSpace;
        }
    }

    /// <summary>
    /// Pairs a type label and a server name with the last date recorded for them.
    /// </summary>
    public class LogRecordedInfo
    {
        public string Type { get; set; } = "";
        public string ServerName { get; set; } = "";
        public DateTime LastDate { get; set; }

        public LogRecordedInfo()
        {
        }

        public LogRecordedInfo(string type, string serverName, DateTime lastDate)
        {
            Type = type;
            ServerName = serverName;
            LastDate = lastDate;
        }
    }

    /// <summary>
    /// Lowercase property names are kept so that default serialization writes them under exactly
    /// these keys.
    /// </summary>
    public class PagerDuty_Alert
    {
        public Payload payload { get; set; } = new Payload();
        public string routing_key { get; set; } = "";
        /// <summary>
        /// event_action, client and client_url have no initializer and start null. The constructor
        /// fills event_action and client but never client_url.
        /// </summary>
        public string event_action { get; set; }
        public string dedup_key { get; set; } = "";
        public string client { get; set; }
        public string client_url { get; set; }
        public List<Image> images { get; set; } = new List<Image>();
        public List<Link> links { get; set; } = new List<Link>();

        public PagerDuty_Alert(string routing_key, PagerDuty_EventAction event_action, PagerDuty_Severity severity, string dedup_key,
                                string client, string source, string summary)
        {
            this.routing_key = routing_key;
            this.dedup_key = dedup_key;
            // Stores the enum member's declared name, with its case, rather than its number. A
            // value that matches no defined member makes Enum.GetName return null.
            this.event_action = Enum.GetName(typeof(PagerDuty_EventAction), event_action);
            this.client = client;
            // Severity goes into the nested payload the same way, as the PagerDuty_Severity member
            // name.
            payload.severity = Enum.GetName(typeof(PagerDuty_Severity), severity);
            payload.source = source;
            payload.summary = summary;
        }

        /// <summary>
        /// These JsonProperty attributes belong to Newtonsoft.Json, so the spaced keys "load avg"
        /// and "ping time" apply only when that library serializes the object. System.Text.Json
        /// would use the property names instead.
        /// </summary>
        public class CustomDetails
        {
            [Newtonsoft.Json.JsonProperty("load avg")]
            public double LoadAvg { get; set; }

            [Newtonsoft.Json.JsonProperty("ping time")]
            public string PingTime { get; set; } = "";
        }

        public class Payload
        {
            public string summary { get; set; } = "";
            /// <summary>
            /// Set to local time when the Payload is created, which happens as the PagerDuty_Alert
            /// is constructed. It records when the alert object was built unless it is overwritten.
            /// </summary>
            public DateTime timestamp { get; set; } = DateTime.Now;
            public string source { get; set; } = "";
            public string severity { get; set; } = "";
            public string component { get; set; } = "";
            public string group { get; set; } = "";
            /// <summary>
            /// The @ prefix lets the C# keyword serve as the property name, which serializes as
            /// "class".
            /// </summary>
            public string @class { get; set; } = "";
            public CustomDetails custom_details { get; set; } = new CustomDetails();
        }

        public class Image
        {
            /// <summary>
            /// Arguments fill src, href and alt, in that order.
            /// </summary>
            public Image(string s, string h, string a)
            {
                src = s;
                href = h;
                alt = a;
            }

            public string src { get; set; }
            public string href { get; set; }
            public string alt { get; set; }
        }

        public class Link
        {
            /// <summary>
            /// Arguments fill href and text, in that order.
            /// </summary>
            public Link(string h, string t)
            {
                href = h;
                text = t;
            }

            public string href { get; set; }
            public string text { get; set; }
        }
    }

    /// <summary>
    /// Names one counter by object, counter and instance name, together with a GUID, a group ID and
    /// an Active flag.
    /// </summary>
    public class PerfCounter
    {
        public string GUID { get; set; } = "";
        public string GroupID { get; set; } = "";
        public string ObjectName { get; set; } = "";
        public string CounterName { get; set; } = "";
        public string InstanceName { get; set; } = "";
        public bool Active { get; set; }

        public PerfCounter()
        {
        }

        public PerfCounter(string guid, string groupid, string objectName, string counterName, string instanceName,
                            bool active)
        {
            GUID = guid;
            GroupID = groupid;
            ObjectName = objectName;
            CounterName = counterName;
            InstanceName = instanceName;
            Active = active;
        }
    }

    public class Schedule
    {
        public string Id { get; set; } = "";
        public string Name { get; set; } = "";
        public List<TimePeriod> ActiveTimes { get; set; } = new List<TimePeriod>();
        public List<TimePeriod> ExclusionTimes { get; set; } = new List<TimePeriod>();

        /// <summary>
        /// True when checkDateTime falls inside at least one of ActiveTimes and inside none of
        /// ExclusionTimes.
        /// </summary>
        public bool DuringSchedule(DateTime checkDateTime)
        {
            // Example: ActiveTimes holds Monday 09:00 to 17:00 and ExclusionTimes holds Monday
            // 12:00 to 13:00. Monday 12:30 is active but excluded, so the result is false; 16:59
            // gives true; 17:00 gives false because the end is exclusive. With ActiveTimes empty,
            // the result is always false.
            return ActiveTimes.Any(p => Covers(p, checkDateTime)) && !ExclusionTimes.Any(p => Covers(p, checkDateTime));
        }

        /// <summary>
        /// A period covers a moment when that weekday's start and end both parse as times of day
        /// and start &lt;= the moment's time of day &lt; end. A day without times covers nothing.
        /// </summary>
        private static bool Covers(TimePeriod period, DateTime moment)
        {
            (string start, string end) = moment.DayOfWeek switch
            {
                DayOfWeek.Monday => (period.Monday_Start, period.Monday_End),
                DayOfWeek.Tuesday => (period.Tuesday_Start, period.Tuesday_End),
                DayOfWeek.Wednesday => (period.Wednesday_Start, period.Wednesday_End),
                DayOfWeek.Thursday => (period.Thursday_Start, period.Thursday_End),
                DayOfWeek.Friday => (period.Friday_Start, period.Friday_End),
                DayOfWeek.Saturday => (period.Saturday_Start, period.Saturday_End),
                _ => (period.Sunday_Start, period.Sunday_End),
            };
            // Only the time of day is compared; the date served only to pick the weekday. When the
            // end is not after the start, as in 22:00 to 02:00, no time satisfies both bounds, so
            // the period covers nothing that day.
            TimeOnly time = TimeOnly.FromDateTime(moment);
            // Parsing uses the invariant culture, so "09:00" reads the same under any machine
            // locale. A string that fails to parse makes the whole check false.
            return TimeOnly.TryParse(start, CultureInfo.InvariantCulture, out TimeOnly from)
                && TimeOnly.TryParse(end, CultureInfo.InvariantCulture, out TimeOnly to)
                && from <= time && time < to;
        }
    }

    /// <summary>
    /// A weekly pattern of time-of-day strings, one start and end pair per weekday, read by
    /// Schedule.Covers.
    /// </summary>
    public class TimePeriod
    {
        public string Monday_Start { get; set; } = "";
        public string Monday_End { get; set; } = "";
        public string Tuesday_Start { get; set; } = "";
        public string Tuesday_End { get; set; } = "";
        public string Wednesday_Start { get; set; } = "";
        public string Wednesday_End { get; set; } = "";
        public string Thursday_Start { get; set; } = "";
        public string Thursday_End { get; set; } = "";
        public string Friday_Start { get; set; } = "";
        public string Friday_End { get; set; } = "";
        public string Saturday_Start { get; set; } = "";
        public string Saturday_End { get; set; } = "";
        public string Sunday_Start { get; set; } = "";
        public string Sunday_End { get; set; } = "";
    }

    public static class LastContact
    {
        /// <summary>
        /// The static map is shared by the whole process, and ConcurrentDictionary lets several
        /// threads read and update entries at the same time.
        /// </summary>
        public static System.Collections.Concurrent.ConcurrentDictionary<string, DateTime> SQL { get; set; } =
            new System.Collections.Concurrent.ConcurrentDictionary<string, DateTime>();
    }
}
