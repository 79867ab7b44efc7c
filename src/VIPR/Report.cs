/*
 * Holds a report's GUID, name, property GUID, and inspection date and time, all as strings that
 * default to "".
 */
namespace TelteFen.Tools.VIPR
{
    public class Report
    {
        public string ReportGUID { get; set; } = "";
        public string ReportName { get; set; } = "";
        public string PropertyGuid { get; set; } = "";
        /// <summary>
        /// Date and time are plain strings here, while Manifest uses DateOnly and TimeOnly.
        /// </summary>
        public string InspectionDate { get; set; } = "";
        public string InspectionTime { get; set; } = "";


        public Report() { }
        public Report(string reportGUID, string reportName, string propertyGuid, string inspectionDate, string inspectionTime)
        {
            ReportGUID = reportGUID;
            ReportName = reportName;
            PropertyGuid = propertyGuid;
            InspectionDate = inspectionDate;
            InspectionTime = inspectionTime;
        }

    }
}
