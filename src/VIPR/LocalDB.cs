/*
 * Builds the file paths and connection strings for the local database files. The folder is
 * Settings.ProgramDataPath plus "\DB", and the per-report file name is "VIPR_" plus DBUniqueID
 * plus ".db3". For example, a data path P and an ID X give P\DB\VIPR_X.db3. Each connection string
 * is "Data Source=" plus that path and a suffix of semicolon-separated options; the read-only form
 * adds "Read Only=True;" and the clean-up form uses the longer options set.
 */
using System;

namespace TelteFen.Tools.VIPR
{
    public static class LocalDB
    {
        #region Database Path

        /// <summary>
        /// Folder that holds the local databases
        /// </summary>
        public static string DBPath
        {
            // Reads the settings on every call, so changing Settings.ProgramDataPath changes later
            // results.
            get
            {
                return _DBPath;
            }
        }
        #endregion 
        #region Database Name
        /// <summary>
        /// Returns the database folder below the program data path
        /// </summary>
        public static string _DBPath
        {
            get { return Settings.ProgramDataPath + @"\DB"; }
        }
        public static string LocalDBName
        {
            get
            {
                return "VIPR_" + DBUniqueID + ".db3";
            }
        }
        #endregion 
        #region Also Used for File Name
        private static string _DBUniqueID = "";
        public static string DBUniqueID {
            get
            {
                // While no ID has been set, or after it is set back to "", the report GUID from
                // Settings is used instead.
                if (_DBUniqueID == "")
                    return Settings.ReportGuid;
                else
                    return _DBUniqueID;
            }
            set
            {
                _DBUniqueID = value;
            }
        }
        private static string _LocalDBFullPath = @"..\";
        /// <summary>
        /// Besides returning the full path, this also overwrites the stored _LocalDBFullPath, and
        /// every LocalDBString getter calls it.
        /// </summary>
        public static string LocalDBFullPath_Name(string DBPath)
        {
            _LocalDBFullPath = DBPath + @"\" + LocalDBName;
            return _LocalDBFullPath;
        }
        #endregion
        #region Database Connection String

        /// <summary>
        /// Both options sets end in ";", so appending "Read Only=True;" forms a well-formed extra
        /// pair.
        /// </summary>
        private static string CommonLocalDBConnConfig  = ";datetimeformat=CurrentCulture;";
        private static string CommonLocalDBConnConfig_CleanUp = ";Synchronous=Full;Pooling=True;Max Pool Size=100;Cache=Shared;datetimeformat=CurrentCulture;";
        /// <summary>
        /// Returns the read-only string when ReadOnly is true and the normal string otherwise;
        /// neither touches the clean-up options.
        /// </summary>
        public static string LocalDBConnString(bool ReadOnly=false)
        {
            if(ReadOnly)
            {
                return LocalDBString_ReadOnly;
            }
            else
            {
                return LocalDBString;
            }
        }

        /// <summary>
        /// Takes the full file path as given and adds nothing to it, unlike the getters below,
        /// which build the path from DBPath and LocalDBName.
        /// </summary>
        public static string LocalDBString_CustomDBPath(string customPath)
        {
            return "Data Source=" + customPath + CommonLocalDBConnConfig;
        }

        public static string LocalDBString_CustomDBPath_ReadOnly(string customPath)
        {
            return LocalDBString_CustomDBPath(customPath) + "Read Only=True;";
        }

        public static string LocalDBString_CustomDBPath_CleanUp(string customPath)
        { 
            return "Data Source=" + customPath + CommonLocalDBConnConfig_CleanUp + ";";
        }

        public static string LocalDBString
        {
            get
            {
                return "Data Source=" + LocalDBFullPath_Name(DBPath) + CommonLocalDBConnConfig ;// Data Source=(location of an) existing file name on the system
            }
        }

        public static string LocalDBString_CleanUp
        {
            get
            {
                return "Data Source=" + LocalDBFullPath_Name(DBPath) + CommonLocalDBConnConfig_CleanUp;// Data Source=(location of an) existing file name on the system
            }
        }
        public static string LocalDBString_ReadOnly
        {
            get
            {
                return "Data Source=" + LocalDBFullPath_Name(DBPath) + CommonLocalDBConnConfig + "Read Only=True;";// Data Source=(location of an) existing file name on the system
            }
        }
        #endregion 

        #region MasterDB
        /// <summary>
        /// Has a fixed name in the same folder, independent of DBUniqueID.
        /// </summary>
        public static string LocalMasterDB
        {
            get
            {
                return DBPath + @"\MasterDB.db3";
            }
        }
        #endregion
    }
}
