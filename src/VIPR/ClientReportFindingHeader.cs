/*
 * Carries the display settings for one page heading of a client report. These are a location ID,
 * the heading and sub-heading text with their colors, and ten numbered description slots, each a
 * text paired with a color. Every string starts null, and the constructor sets nothing.
 */
namespace TelteFen.Tools.VIPR
{
    public class ClientReportFindingHeader
    {
        public ClientReportFindingHeader() { }

        /// <summary>
        /// An int, so it stays 0 when never set.
        /// </summary>
        public int LocationID { get; set; }
        public string PageHeadingText { get; set; }
        public string PageHeadingText_Line2 { get; set; }
        public string PageHeadingColor { get; set; }

        public string PageSubHeadingText { get; set; }
        public string PageSubHeadingColor { get; set; }

        /// <summary>
        /// The ten slots are separate properties rather than a collection, so adding a slot means
        /// adding another Text and Color pair by hand.
        /// </summary>
        public string PageDescription_1_Text { get; set; }
        public string PageDescription_1_Color { get; set; }

        public string PageDescription_2_Text { get; set; }
        public string PageDescription_2_Color { get; set; }

        public string PageDescription_3_Text { get; set; }
        public string PageDescription_3_Color { get; set; }

        public string PageDescription_4_Text { get; set; }
        public string PageDescription_4_Color { get; set; }

        public string PageDescription_5_Text { get; set; }
        public string PageDescription_5_Color { get; set; }

        public string PageDescription_6_Text { get; set; }
        public string PageDescription_6_Color { get; set; }

        public string PageDescription_7_Text { get; set; }
        public string PageDescription_7_Color { get; set; }

        public string PageDescription_8_Text { get; set; }
        public string PageDescription_8_Color { get; set; }

        public string PageDescription_9_Text { get; set; }
        public string PageDescription_9_Color { get; set; }

        public string PageDescription_10_Text { get; set; }
        public string PageDescription_10_Color { get; set; }
    }
}
