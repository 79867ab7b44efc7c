/*
 * Holds a finding's text, the IDs of its report and photo, and two string lists that start empty.
 */
using System;
using System.Collections.Generic;

namespace TelteFen.Tools.VIPR
{
    public class Finding
    {

        public List<string> PrefixList { get; set; } = new List<string>();
        public List<string> PrefixListText { get; set; } = new List<string>();

        public Finding()
        {

        }

        public string FindingText { get; set; }

        public Guid ReportID { get; set; }

        public Guid ReportGUID { get; set; }

        public Guid PhotoGUID { get; set; }



        /// <summary>
        /// Presents the finding description to the user.
        /// </summary>
        /// <returns>Finding Description</returns>
        public override string ToString()
        {
            // Returns FindingText itself. If FindingText was never set it is null, and this call
            // throws NullReferenceException.
            return FindingText.ToString();
        }
    }
}
