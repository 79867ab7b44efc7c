/*
 * Records one sync action on a report's row: which report, row and table, the action name and when
 * it happened, plus optional item values and a source id.
 */
using System;
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public class SyncAction
    {
        public string ReportGuid { get; set; } = "";
        public string UniqueID { get; set; } = "";
        public string ActionName { get; set; } = "";
        /// <summary>
        /// DateTime.MinValue marks an action date that was never set.
        /// </summary>
        public DateTime ActionDate { get; set; } = DateTime.MinValue;
        public string TableName { get; set; } = "";
        public SyncAction()
        {

        }

        /// <summary>
        /// The argument order puts tableName before actionDate, which differs from the property
        /// order above.
        /// </summary>
        public SyncAction(string reportGuid, string uniqueID, string actionName, string tableName, DateTime actionDate)
        {
            ReportGuid = reportGuid;
            UniqueID = uniqueID;
            ActionName = actionName;
            ActionDate = actionDate;
            TableName = tableName;
        }

        /// <summary>
        /// ActionItems and SourceGuid have no initializer, so they stay null unless assigned,
        /// unlike the string properties above, which start empty.
        /// </summary>
        public Dictionary<string, string> ActionItems { get; set; }
        public string SourceGuid { get; set; }
    }
}
