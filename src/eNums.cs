/*
 * Groups the program's enums inside one class, so each is referenced as eNums.<Name>.
 */
namespace TelteFen.Tools
{
    public class eNums
    {
        public enum DGFormats
        {
            None = 0,
            Currency_2 = 1,
            Decimal_2 = 2,
            Date_Short = 3,
            Date_Long = 4,
            DateTime_Short = 5,
            DateTime_Long = 6,
            Time_12 = 7,
            Time_24 = 8,
            Percentage = 9
        };
        public enum LoggerURL
        {
            Exception = 0
        };
        /// <summary>
        /// The numbers do not follow a single order: Fatal 1 up to Verbose 6, with DatabaseCalls at
        /// -5 and Exception at 10. A test such as level &lt;= Warning (3) matches Warning, Error,
        /// Fatal and DatabaseCalls, but not Exception.
        /// </summary>
        public enum LoggingLevel
        {
            DatabaseCalls = -5,
            Verbose = 6,
            Debug = 5,
            Information = 4,
            Warning = 3,
            Error = 2,
            Fatal = 1,
            Exception = 10
        };
        public enum LoginType
        {
            None = 0,
            ActiveDirectory = 1,
            Application = 2
        };
        /// <summary>
        /// Values 1 to 7 follow the Win32 service state constants of the same names.
        /// </summary>
        public enum ServiceState
        {
            SERVICE_STOPPED = 0x00000001,
            SERVICE_START_PENDING = 0x00000002,
            SERVICE_STOP_PENDING = 0x00000003,
            SERVICE_RUNNING = 0x00000004,
            SERVICE_CONTINUE_PENDING = 0x00000005,
            SERVICE_PAUSE_PENDING = 0x00000006,
            SERVICE_PAUSED = 0x00000007
        }
        /// <summary>
        /// A member without a number takes the previous value plus one. ConfigEncFile is 2,
        /// UserName through UserLastName are 4 to 6, and UpdateAvailable through ProgressBarMax are
        /// 10 to 14. Inserting a member shifts every implicit value after it.
        /// </summary>
        public enum SettingValue
        {
            None = 0,
            ConfigKeyFile = 1,
            ConfigEncFile,
            UserID = 3,
            UserName,
            UserFirstName,
            UserLastName,
            LogLevel = 7,
            AppVersion = 8,
            LoggingDir = 9,
            UpdateAvailable,
            UpdateVersion,
            StatusMessage,
            ProgressBarValue,
            ProgressBarMax
        }
    }
}
