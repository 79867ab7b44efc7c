/*
 * Holds per-server settings and the small state files that record a last date for two kinds of
 * log. The Get methods of ServerConfiguration read a JSON file under programDataPath\Configs and
 * create it with a default date on first use. The Set methods overwrite that file with a new date.
 * The Configs folder must already exist, because File.WriteAllText does not create directories.
 * SQLServer_DataTable pairs a configuration with a DataTable, and objStatus keeps one nullable
 * heartbeat time.
 */
using Newtonsoft.Json;
using static SOLMEVIO.Tools.Models.PerfCollector.xEventConfiguration;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace TelteFen.Tools.PerfCollector
{
    public class ServerConfiguration
    {
        public string SQLServerName { get; set; } = "";         // Windows Instance Name
        public string ServerName { get; set; } = "";            // Name configured in SQLServer under @@ServerName - This may be AzureSQLManagedInstance.database.windows.net 
        public string FriendlyName { get; set; } = "";
        public string ServiceName { get; set; } = "";
        /// <summary>
        /// Both flags start true. The constructors that take an active argument overwrite only
        /// Active.
        /// </summary>
        public bool Active { get; set; } = true;
        public bool MonitorOnline { get; set; } = true;
        public List<XEventConfiguration> xEventConfig { get; set; } = new List<XEventConfiguration>();

        public ServerConfiguration()
        {
        }

        /// <summary>
        /// Leaves SQLServerName empty, and the Get methods build their file names from it, so every
        /// instance made this way resolves to the same file name.
        /// </summary>
        public ServerConfiguration(string serverName, bool active)
        {
            ServerName = serverName;
            Active = active;
        }

        public ServerConfiguration(string sqlserverName, string serverName, bool active)
        {
            SQLServerName = sqlserverName;
            ServerName = serverName;
            Active = active;
        }

        public ServerConfiguration(string sqlserverName, string serverName, string friendlyName, bool active)
        {
            SQLServerName = sqlserverName;
            ServerName = serverName;
            FriendlyName = friendlyName;
            Active = active;
        }

        /// <summary>
        /// No constructor sets this, so it stays false unless assigned.
        /// </summary>
        public bool All_Queries_xEvent { get; set; }

        /// <summary>
        /// Replaces the whole file with a new record for d, keeping nothing from the old file.
        /// </summary>
        public void SetSQLErrorLogDate(DateTime d, string programDataPath)
        {
            LogRecordedInfo rInfo = new LogRecordedInfo("SQLErrorLog", this.SQLServerName, d);

            string fileNameAndPath = Path.Combine(programDataPath, @"Configs\" + rInfo.Type + "_" + rInfo.ServerName.Replace("\\", "_") + ".json");
            File.WriteAllText(fileNameAndPath, JsonConvert.SerializeObject(rInfo, Formatting.Indented));
        }

        /// <summary>
        /// Returns the stored date. If no file exists, it first writes one holding the default date
        /// and returns that default, so the first call always leaves a file behind. The file name
        /// here is built from SQLServerName, as in SetSQLErrorLogDate.
        /// </summary>
        public DateTime GetSQLErrorLogDate(string programDataPath)
        {
            string Type = "SQLErrorLog";
            // The day part and the month part are equal, so the culture's day/month order does not
            // change the parsed value.
            DateTime d = Convert.ToDateTime("01/01/2020");

            LogRecordedInfo rInfo = new LogRecordedInfo(Type, this.SQLServerName, d);

            // Example: SQLServerName HOST\INST gives Configs\SQLErrorLog_HOST_INST.json. The
            // backslash becomes an underscore so the instance name does not add a folder level.
            string fileNameAndPath = Path.Combine(programDataPath, @"Configs\" + Type + "_" + this.SQLServerName.Replace("\\", "_") + ".json");
            if (File.Exists(fileNameAndPath))
                rInfo = JsonConvert.DeserializeObject<LogRecordedInfo>(File.ReadAllText(fileNameAndPath));
            else
                File.WriteAllText(fileNameAndPath, JsonConvert.SerializeObject(rInfo, Formatting.Indented));

            return rInfo.LastDate;
        }

        /// <summary>
        /// Works like SetSQLErrorLogDate but writes a SQLAgentJobLog record, so the two logs keep
        /// separate files.
        /// </summary>
        public void SetSQLAgentJobLogDate(DateTime d, string programDataPath)
        {
            LogRecordedInfo rInfo = new LogRecordedInfo("SQLAgentJobLog", this.SQLServerName, d);

            string fileNameAndPath = Path.Combine(programDataPath, @"Configs\" + rInfo.Type + "_" + rInfo.ServerName.Replace("\\", "_") + ".json");
            File.WriteAllText(fileNameAndPath, JsonConvert.SerializeObject(rInfo, Formatting.Indented));
        }

        /// <summary>
        /// Follows the same read-or-create pattern as GetSQLErrorLogDate, keyed by SQLServerName.
        /// </summary>
        public DateTime GetSQLAgentJobLogDate(string programDataPath)
        {
            string Type = "SQLAgentJobLog";
            DateTime d = Convert.ToDateTime("01/01/2020");

            LogRecordedInfo rInfo = new LogRecordedInfo(Type, this.SQLServerName, d);

            string fileNameAndPath = Path.Combine(programDataPath, @"Configs\" + Type + "_" + this.SQLServerName.Replace("\\", "_") + ".json");
            if (File.Exists(fileNameAndPath))
                rInfo = JsonConvert.DeserializeObject<LogRecordedInfo>(File.ReadAllText(fileNameAndPath));
            else
                File.WriteAllText(fileNameAndPath, JsonConvert.SerializeObject(rInfo, Formatting.Indented));

            return rInfo.LastDate;
        }

    }

    /// <summary>
    /// Bundles a server's configuration with a DataTable so both can be passed as one value. The
    /// parameterless constructor leaves both null.
    /// </summary>
    public class SQLServer_DataTable
    {
        public SQLServer_DataTable()
        {
        }

        public SQLServer_DataTable(ServerConfiguration serverInfo, DataTable dTable)
        {
            this.ServerInfo = serverInfo;
            this.dt = dTable;
        }

        public ServerConfiguration ServerInfo { get; set; }
        public DataTable dt { get; set; }
    }

    /// <summary>
    /// Keeps the last heartbeat time. Clear sets it back to null, which is the same state a new
    /// instance starts in.
    /// </summary>
    public class objStatus
    {
        DateTime? _LastHeartBeat_UTC;

        public void Clear()
        {
            _LastHeartBeat_UTC = null;
        }

        public DateTime? LastHeartBeat_UTC { get => _LastHeartBeat_UTC; set => _LastHeartBeat_UTC = value; }
    }
}
