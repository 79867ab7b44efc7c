/*
 * Describes one video of a report: its ids, original file name, format and file path, plus
 * optional raw bytes and thumbnail bytes.
 */
namespace TelteFen.Tools.VIPR
{
    public class Video
    {
        public string VideoGUID { get; set; } = "";
        public string ReportGUID { get; set; } = "";
        public string FileName_Orig { get; set; } = "";
        public string Format { get; set; } = "";
        public string FileName_Path { get; set; } = "";
        /// <summary>
        /// Data_byte and Thumbnail_byte have no initializer and stay null until assigned.
        /// </summary>
        public byte[] Data_byte { get; set; }
        public byte[] Thumbnail_byte { get; set; }

        public Video()
        {

        }

        /// <summary>
        /// Leaves VideoGUID and ReportGUID empty until they are assigned separately.
        /// </summary>
        public Video(string fn_orig, string fmt, string fn_path)
        {
            FileName_Orig = fn_orig;
            Format = fmt;
            FileName_Path = fn_path;
        }
    }
}
