using System;

namespace TelteFen.Tools.VIPR
{
    /// <summary>
    /// Pairs a report GUID with an RptStatus value. Any value a constructor does not set keeps its
    /// default, which is Guid.Empty for the GUID and the enum's zero value for the status.
    /// </summary>
    public class ReportStatus
    {

        #region Constructors
        public ReportStatus()
        {
        }

        public ReportStatus(Guid reportGuid)
        {
            this.ReportGuid = reportGuid;
        }

        public ReportStatus(Guid reportGuid, RptStatus status)
        {
            this.ReportGuid = reportGuid;
            this.Status = status;
        }

        #endregion
        #region Properties

        public Guid ReportGuid { get; set; }

        public RptStatus Status { get; set; }
        #endregion

    }
}
