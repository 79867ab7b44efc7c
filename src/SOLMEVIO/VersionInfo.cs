/*
 * Carries an application's name, version, release type and a UTC timestamp, with optional machine,
 * license and app-type fields. Each constructor overload sets more of the fields and leaves the
 * rest as empty strings. VersionInfoReturns supplies two fixed integer result codes.
 */
namespace TelteFen.Tools.SOLMEVIO
{
    public class VersionInfo
    {
        public string AppName { get; set; } = "";

        public string LicenseID { get; set; } = "";

        public string MachineName { get; set; } = "";
        public string Version { get; set; } = "";
        public string ReleaseType { get; set; } = "";
        public string AppType { get; set; } = "";
        public DateTime? AsOf_UTC { get; set; }

        /// <summary>
        /// Leaves AsOf_UTC null, while every other constructor sets it.
        /// </summary>
        public VersionInfo()
        {
        }

        /// <summary>
        /// Always stamps the current UTC time and leaves the machine, license and app-type fields
        /// empty.
        /// </summary>
        public VersionInfo(string appName, string version, string releaseType)
        {
            AppName = appName;
            AsOf_UTC = DateTime.UtcNow;
            Version = version;
            ReleaseType = releaseType;
        }

        /// <summary>
        /// A null asOf_UTC is replaced with DateTime.UtcNow. A value that is passed in is kept
        /// exactly as given, including its DateTimeKind.
        /// </summary>
        public VersionInfo(string appName, string version, string releaseType, DateTime? asOf_UTC)
        {
            if (asOf_UTC == null)
            {
                asOf_UTC = DateTime.UtcNow;
            }
            AppName = appName;
            AsOf_UTC = asOf_UTC;
            Version = version;
            ReleaseType = releaseType;
        }

        /// <summary>
        /// LicenseID is set to empty explicitly, which matches its initializer.
        /// </summary>
        public VersionInfo(string appName, string version, string releaseType, DateTime? asOf_UTC, string machineName)
        {
            if (asOf_UTC == null)
            {
                asOf_UTC = DateTime.UtcNow;
            }
            AppName = appName;
            AsOf_UTC = asOf_UTC;
            LicenseID = "";
            MachineName = machineName;
            Version = version;
            ReleaseType = releaseType;
        }

        public VersionInfo(string appName, string version, string releaseType, DateTime? asOf_UTC, string machineName,
                            string licenseID)
        {
            if (asOf_UTC == null)
            {
                asOf_UTC = DateTime.UtcNow;
            }
            AppName = appName;
            AsOf_UTC = asOf_UTC;
            LicenseID = licenseID;
            MachineName = machineName;
            Version = version;
            ReleaseType = releaseType;
        }

        public VersionInfo(string appName, string version, string releaseType, DateTime? asOf_UTC, string machineName,
                            string licenseID, string appType)
        {
            if (asOf_UTC == null)
            {
                asOf_UTC = DateTime.UtcNow;
            }
            AppName = appName;
            AsOf_UTC = asOf_UTC;
            LicenseID = licenseID;
            MachineName = machineName;
            Version = version;
            ReleaseType = releaseType;
            AppType = appType;
        }
    }

    /// <summary>
    /// The codes are expression-bodied and cannot be reassigned: 0 means success and 1 means error.
    /// </summary>
    public static class VersionInfoReturns
    {
        public static int Success => 0;
        public static int Error => 1;
    }
}
