/*
 * Plain records for SQL Server builds and for T-SQL scripts. The two version classes split a build
 * into four integer parts and carry descriptive text, and TSQLScript adds the script body to its
 * base record.
 */
namespace TelteFen.Tools.SQL
{
    public class SQLVersion
    {
        public int SQLMajor { get; set; }
        public int SQLMinor { get; set; }
        public int SQLBuild { get; set; }
        public int SQLRevision { get; set; }
        public string VersionName { get; set; } = "";
        public string FullVersion { get; set; } = "";
        public string FileVersion { get; set; } = "";
        public string Notes { get; set; } = "";
        /// <summary>
        /// ReleaseDate stays DateTime.MinValue until it is assigned, here and in SQLVersion_v2.
        /// Date comparisons therefore treat an unset record as older than any real release.
        /// </summary>
        public DateTime ReleaseDate { get; set; } = DateTime.MinValue;
        public string VersionLabel { get; set; } = "";
        public string Link { get; set; } = "";
        public string KBUrl { get; set; } = "";
        public string CU { get; set; } = "";
    }

    public class SQLVersion_v2
    {
        public int SQLMajor { get; set; }
        public int SQLMinor { get; set; }
        public int SQLBuild { get; set; }
        public int SQLRevision { get; set; }
        public string SQLServerBrand { get; set; } = "";
        public string BuildNumber { get; set; } = "";
        public string KBNumber { get; set; } = "";
        public string KBUrl { get; set; } = "";
        public DateTime ReleaseDate { get; set; } = DateTime.MinValue;
        public string ServicePack { get; set; } = "";
        public string CU { get; set; } = "";
        public string ServiceModel { get; set; } = "";
        public string Notes { get; set; } = "";
    }

    /// <summary>
    /// A script's record without its body.
    /// </summary>
    public class TSQLScript_WithoutTSQLText
    {
    }

    public class TSQLScript : TSQLScript_WithoutTSQLText
    {
        /// <summary>
        /// The script text starts as an empty string rather than null.
        /// </summary>
        public string TSQLText { get; set; } = "";
    }
}
