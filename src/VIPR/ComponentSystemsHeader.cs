/*
 * Holds a header's ID, on-screen text, control name and location, plus a separate text for
 * reports.
 */
namespace TelteFen.Tools.VIPR
{
    public class ComponentSystemsHeader
    {
        #region Constructors
        public ComponentSystemsHeader(int cS_HeaderID, string cS_HeaderText, string cS_ControlName, int location)
        {
            CS_HeaderID = cS_HeaderID;
            CS_HeaderText = cS_HeaderText;
            CS_ControlName = cS_ControlName;
            Location = location;

            // The report text is copied once at construction, so later changes to CS_HeaderText do
            // not change CS_HeaderText_Report.
            CS_HeaderText_Report = CS_HeaderText;
        }

        /// <summary>
        /// Use this overload when the report header text should differ from the on-screen header
        /// text.
        /// </summary>
        public ComponentSystemsHeader(int cS_HeaderID, string cS_HeaderText, string cS_ControlName, int location, string csHeaderTextReportHeader){ 
            CS_HeaderID = cS_HeaderID;
            CS_HeaderText = cS_HeaderText;
            CS_ControlName = cS_ControlName;
            Location = location;
            CS_HeaderText_Report = csHeaderTextReportHeader;
        }
        #endregion
        #region Properties
        public int CS_HeaderID { get; set; }
        public string CS_HeaderText { get; set; }

        public string CS_ControlName { get; set; }
        public int Location { get; set; }

        public string CS_HeaderText_Report { get; set; }
        #endregion Properties
    }
}
