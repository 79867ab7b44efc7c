/*
 * Carries one row's data object as a string. It also holds a hash value and hash time, is keyed by
 * report guid, unique id and table name, and has optional last-action, last-modified and source
 * fields.
 */
using System;

namespace TelteFen.Tools.VIPR
{
    public class SyncTransport
    {
        public string ReportGuid { get; set; } = "";
        public string UniqueID { get; set; } = "";
        public string DataObject { get; set; } = "";
        public string HashValue { get; set; } = "";
        /// <summary>
        /// DateTime.MinValue stands for a hash date that was never set.
        /// </summary>
        public DateTime HashDate { get; set; } = DateTime.MinValue;
        public string TableName { get; set; } = "";
        public string LastAction { get; set; } = "";
        /// <summary>
        /// Kept as text, not a DateTime, so any parsing or comparison is left to the caller.
        /// </summary>
        public string LastModified { get; set; } = "";
        public string SourceGuid { get; set; } = "";
        public SyncTransport()
        {

        }

        /// <summary>
        /// Leaves LastAction, LastModified and SourceGuid as empty strings. The nine-argument
        /// overload sets them.
        /// </summary>
        public SyncTransport(string reportGuid, string uniqueID, string dataObj, string hashValue, DateTime hashDate, string tableName)
        {
            ReportGuid = reportGuid;
            UniqueID = uniqueID;
            DataObject = dataObj;
            HashValue = hashValue;
            HashDate = hashDate;
            TableName = tableName;
        }

        /// <summary>
        /// Sets every property. Null arguments are stored as given and replace the empty-string
        /// defaults.
        /// </summary>
        public SyncTransport(string reportGuid, string uniqueID, string dataObj, string hashValue, DateTime hashDate, string tableName, string lastAction, string lastModified, string sourceGuid)
        {
            ReportGuid = reportGuid;
            UniqueID = uniqueID;
            DataObject = dataObj;
            HashValue = hashValue;
            HashDate = hashDate;
            TableName = tableName;
            LastAction = lastAction;
            LastModified = lastModified;
            SourceGuid = sourceGuid;
        }
    }
}
