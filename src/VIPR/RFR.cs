/*
 * Holds one finding selected for a request: its header, text and GUID, buyer notes that start
 * empty, and a selection flag that starts false.
 */
namespace TelteFen.Tools.VIPR
{
    public class RFR
    {
        public string BuyerNotes { get; set; } = string.Empty;
        #region Constructors
        /// <summary>
        /// Leaves the header, text and GUID null until set.
        /// </summary>
        public RFR()
        {

        }
        public RFR(string findingHeader, string findingText, string findingGuid)
        {
            FindingHeader = findingHeader;
            FindingText = findingText;
            FindingGuid = findingGuid;
        }
        #endregion
        #region Properties
        public string FindingGuid { get; set; }
        public string FindingHeader { get; set; }

        public string FindingText { get; set; }

        public bool ItemSelected { get; set; }
        #endregion Properties
    }
}
