/*
 * Summarises one report's database for syncing: its name, GUID, database name, optional inspection
 * date and time, the timestamps of the last open and last sync stages, and a list of TableDetails
 * entries that starts empty.
 */
using System;
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public class Manifest
    {
        public string ReportName { get; set; } = "";
        public string ReportGuid { get; set; } = "";
        public string DBName { get; set; } = "";

        public DateOnly? InspectionDate { get; set; }
        public TimeOnly? InspectionTime { get; set; }


        /// <summary>
        /// All four timestamps stay null until set, so null means the stage has not been recorded.
        /// </summary>
        public DateTime? LastVIPR_Opened { get; set; } = null;
        public DateTime? LastSync_Start { get; set; } = null;
        public DateTime? LastSync_End { get; set; } = null;
        public DateTime? LastSync_Verified { get; set; } = null;
        public List<TableDetails> Tables { get; set; } = new List<TableDetails>();
    }
}
