/*
 * Links one photo, held as a data URI string along with its caption and sequence number, to a
 * finding by the finding's GUID and code.
 */
namespace TelteFen.Tools.VIPR
{
    public class RFRPhoto
    {
        #region Constructors
        /// <summary>
        /// Leaves the strings null and SeqNo at 0 until set.
        /// </summary>
        public RFRPhoto()
        {

        }
        public RFRPhoto(string findingGuid, string caption, string dataURI, int seqNo, string findingCode)
        {
            FindingGuid = findingGuid;
            Caption = caption;
            DataURI = dataURI;
            SeqNo = seqNo;
            FindingCode = findingCode;
        }
        #endregion
        #region  Properties
        public string FindingGuid { get; set; }

        public string Caption { get; set; }

        public string DataURI { get; set; }

        public int SeqNo { get; set; }

        public string FindingCode { get; set; }
        #endregion Properties
    }
}
