/*
 * Keeps program-wide session and environment state in static fields behind properties, so all
 * callers share one copy. Each writable property's setter stores the new value and then calls
 * OnSettingsUpdated. That raises SettingUpdated with a TMAWEventArgs whose WhatChanged names the
 * SharedSettings member for that property, so subscribers can react to single changes. The Lite
 * and Sync folder paths are built once, at type initialization, from the common application data
 * folder. The other read-only values are recomputed on every read. ToDictionary returns a string
 * snapshot of most of the values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace TelteFen.Tools.VIPR
{
    public static class Settings
    {
        /// <summary>
        /// Handlers always get a null sender from this class, because the settings are static. They
        /// tell changes apart by e.WhatChanged.
        /// </summary>
        public delegate void SettingsUpdateHandler(object sender, TMAWEventArgs e);

        /// <summary>
        /// Raised synchronously, on the caller's thread, from every setter below and from any
        /// external call to OnSettingsUpdated.
        /// </summary>
        public static event SettingsUpdateHandler SettingUpdated;

        private static bool _readOnly = false;
        private static string _ReportName = String.Empty;
        private static string _ReportGuid = String.Empty;
        private static string _propertyAddress = String.Empty;
        private static string _user = String.Empty;
        /// <summary>
        /// new() gives DateOnly.MinValue, which stays in place until a date is assigned.
        /// </summary>
        private static DateOnly _inspectionDate = new();
        private static string _userGuid = String.Empty;
        private static string _inspectorFirstName = String.Empty;
        private static string _inspectorLastName = String.Empty;
        private static string _inspectorLicense = String.Empty;
        private static string _inspectorInitials = String.Empty;
        private static string _inspectorUserName = String.Empty;
        private static string _inspectorCredentials = String.Empty;
        private static string _inspectorStatus = String.Empty;
        private static bool _inspectorTraining = false;
        private static bool _isnEnabled = false;
        /// <summary>
        /// Built with a literal backslash rather than Path.Combine, so the result is the common
        /// application data folder followed by \VIPR_Lite.
        /// </summary>
        private static string _liteProgramDataPath = String.Concat(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "\\VIPR_Lite");
        /// <summary>
        /// Reads the LiteProgramDataPath property while the type initializes. This only works
        /// because _liteProgramDataPath is declared above it. If the fields were reordered, the
        /// property would return null, Path.Combine would throw ArgumentNullException, and that
        /// would surface as a TypeInitializationException. The value is computed once, so a later
        /// change to LiteProgramDataPath does not move it.
        /// </summary>
        private static string _liteConfigPath = Path.Combine(LiteProgramDataPath, "Configs");
        private static string _liteDataPath = Path.Combine(LiteProgramDataPath, "Data");
        private static string _syncProgramDataPath = String.Concat(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "\\VIPRSyncSvc");
        /// <summary>
        /// Depends on declaration order in the same way as the Lite paths: _syncProgramDataPath
        /// must already be set when this runs. Later changes to SyncProgramDataPath do not update
        /// this path or SyncDataPath.
        /// </summary>
        private static string _syncConfigPath = Path.Combine(SyncProgramDataPath, "Configs");
        private static string _syncDataPath = Path.Combine(SyncProgramDataPath, "Data");
        private static bool _internetOnline = false;
        private static bool _autoUpdaterSvcOnline = false;
        private static bool _viprSyncSvcOnline = false;
        private static int _archiveFileCount = 0;
        private static int _rfrFileCount = 0;

        /// <summary>
        /// Every setter follows the same steps. It stores the value first, then raises
        /// SettingUpdated, even when the new value equals the old one. If a handler throws, the
        /// exception leaves the setter, but the field has already changed.
        /// </summary>
        public static bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.ReadOnly));
            }
        }
        public static string ReportName
        {
            get { return _ReportName; }
            set
            {
                _ReportName = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.ReportName));
            }
        }
        public static string ReportGuid
        {
            get { return _ReportGuid; }
            set
            {
                _ReportGuid = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.ReportGuid));
            }
        }

        public static string PropertyAddress
        {
            get { return _propertyAddress; }
            set
            {
                _propertyAddress = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.PropertyAddress));
            }
        }

        public static string User
        {
            get { return _user; }
            set
            {
                _user = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.User));
            }
        }

        public static DateOnly InspectionDate
        {
            get { return _inspectionDate; }
            set
            {
                _inspectionDate = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectionDate));
            }
        }

        public static string UserGUID
        {
            get { return _userGuid; }
            set
            {
                _userGuid = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.UserGuid));
            }
        }

        public static string InspectorFirstName
        {
            get { return _inspectorFirstName; }
            set
            {
                _inspectorFirstName = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorFirstName));
            }
        }

        public static string InspectorLastName
        {
            get { return _inspectorLastName; }
            set
            {
                _inspectorLastName = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorLastName));
            }
        }

        /// <summary>
        /// Computed on each read and has no setter or event. Changing either name raises only that
        /// name's event. Example: first name "F" and last name "L" give "F L". Two empty names give
        /// a single space.
        /// </summary>
        public static string InspectorFullName
        {
            get
            {
                return InspectorFirstName + " " + InspectorLastName;
            }
        }
        public static string InspectorLicense
        {
            get { return _inspectorLicense; }
            set
            {
                _inspectorLicense = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorLicense));
            }
        }

        public static string InspectorInitials
        {
            get { return _inspectorInitials; }
            set
            {
                _inspectorInitials = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorInitials));
            }
        }

        public static string InspectorUserName
        {
            get { return _inspectorUserName; }
            set
            {
                _inspectorUserName = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorUserName));
            }
        }

        public static string InspectorCredentials
        {
            get { return _inspectorCredentials; }
            set
            {
                _inspectorCredentials = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorCredentials));
            }
        }
        public static string InspectorStatus
        {
            get { return _inspectorStatus; }
            set
            {
                _inspectorStatus = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorStatus));
            }
        }
        public static bool InspectorTraining
        {
            get { return _inspectorTraining; }
            set
            {
                _inspectorTraining = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InspectorTraining));
            }
        }
        public static bool ISNEnabled
        {
            get { return _isnEnabled; }
            set
            {
                _isnEnabled = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.ISNEnabled));
            }
        }


        /// <summary>
        /// A fixed factor (about 2.2979). It is read-only and raises no event.
        /// </summary>
        public static double ImgEnlargeFactor_Width_X { get { return 2.297912713472486; } }
        /// <summary>
        /// Both literals are doubles, so this is floating-point division: 1100.0 / 580.0 ≈ 1.8966.
        /// </summary>
        public static double ImgEnlargeFactor_Height_Y { get { return (1100.0 / 580.0); } }
        /// <summary>
        /// Rebuilt on every read, with no backing field or event. It is a separate \VIPR folder,
        /// next to the Lite and Sync roots.
        /// </summary>
        public static string ProgramDataPath { get { return Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\VIPR"; } }
        /// <summary>
        /// These three connection strings are read from LocalDB on each access, not cached here.
        /// </summary>
        public static string LocalDBConnString { get { return LocalDB.LocalDBString; } }
        public static string LocalDBConnString_ReadOnly { get { return LocalDB.LocalDBString_ReadOnly; } }
        public static string LocalDBConnString_CleanUp { get { return LocalDB.LocalDBString_CleanUp; } }

        /// <summary>
        /// Assigning this does not rebuild LiteConfigPath or LiteDataPath, which keep the values
        /// derived when the type was initialized.
        /// </summary>
        public static string LiteProgramDataPath
        {
            get { return _liteProgramDataPath; }
            set
            {
                _liteProgramDataPath = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.LiteProgramDataPath));
            }
        }
        public static string LiteConfigPath
        {
            get { return _liteConfigPath; }
            set
            {
                _liteConfigPath = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.LiteConfigPath));
            }
        }

        public static string LiteDataPath
        {
            get { return _liteDataPath; }
            set
            {
                _liteDataPath = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.LiteDataPath));
            }
        }


        /// <summary>
        /// Like LiteProgramDataPath, a new value here leaves SyncConfigPath and SyncDataPath
        /// unchanged.
        /// </summary>
        public static string SyncProgramDataPath
        {
            get { return _syncProgramDataPath; }
            set
            {
                _syncProgramDataPath = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.SyncProgramDataPath));
            }
        }
        public static string SyncConfigPath
        {
            get { return _syncConfigPath; }
            set
            {
                _syncConfigPath = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.SyncConfigPath));
            }
        }

        public static string SyncDataPath
        {
            get { return _syncDataPath; }
            set
            {
                _syncDataPath = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.SyncDataPath));
            }
        }
        /// <summary>
        /// Raises InternetOnline, so handlers must match that member rather than the property name.
        /// </summary>
        public static bool Internet_Online
        {
            get { return _internetOnline; }
            set
            {
                _internetOnline = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.InternetOnline));
            }
        }

        /// <summary>
        /// Raises AutoUpdaterSvcStatus, not the AutoUpdater member of SharedSettings.
        /// </summary>
        public static bool AutoUpdaterSvc_Online
        {
            get { return _autoUpdaterSvcOnline; }
            set
            {
                _autoUpdaterSvcOnline = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.AutoUpdaterSvcStatus));
            }
        }

        /// <summary>
        /// Raises VIPRSyncSvcStatus.
        /// </summary>
        public static bool VIPRSyncSvc_Online
        {
            get { return _viprSyncSvcOnline; }
            set
            {
                _viprSyncSvcOnline = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.VIPRSyncSvcStatus));
            }
        }

        /// <summary>
        /// Any int is stored as given, including negative values. The two file counts are not part
        /// of ToDictionary.
        /// </summary>
        public static int ArchiveFileCount
        {
            get { return _archiveFileCount; }
            set
            {
                _archiveFileCount = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.ArchiveFileCount));
            }
        }
        public static int RFRFileCount
        {
            get { return _rfrFileCount; }
            set
            {
                _rfrFileCount = value;
                OnSettingsUpdated(new TMAWEventArgs(null, SharedSettings.RFRFileCount));
            }
        }

        /// <summary>
        /// Builds a fresh string snapshot each call, keyed by property name. ReadOnly,
        /// InspectorStatus, InspectorTraining, ISNEnabled, ArchiveFileCount and RFRFileCount are
        /// not included.
        /// </summary>
        public static Dictionary<string, string> ToDictionary()
        {
            // Booleans become "True" or "False". The date and double values use ToString() with
            // the current culture, so their text can differ between machines. Every key must stay
            // distinct, because a repeated key in this initializer throws ArgumentException when
            // the method runs.
            return new Dictionary<string, string>
            {
                { "ReportName", ReportName },
                { "ReportGuid", ReportGuid },
                { "PropertyAddress", PropertyAddress },
                { "User", User },
                { "InspectionDate", InspectionDate.ToString() },
                { "UserGUID", UserGUID },
                { "InspectorFirstName", InspectorFirstName },
                { "InspectorLastName", InspectorLastName },
                { "InspectorFullName", InspectorFullName },
                { "InspectorLicense", InspectorLicense },
                { "InspectorInitials", InspectorInitials },
                { "InspectorUserName", InspectorUserName },
                { "InspectorCredentials", InspectorCredentials },

                { "ImgEnlargeFactor_Width_X", ImgEnlargeFactor_Width_X.ToString() },
                { "ImgEnlargeFactor_Height_Y", ImgEnlargeFactor_Height_Y.ToString() },
                { "ProgramDataPath", ProgramDataPath },
                { "LocalDBConnString", LocalDBConnString },
                { "LocalDBConnString_ReadOnly", LocalDBConnString_ReadOnly },
                { "LocalDBConnString_CleanUp", LocalDBConnString_CleanUp },

                { "LiteProgramDataPath", LiteProgramDataPath },
                { "LiteConfigPath", LiteConfigPath },
                { "LiteDataPath", LiteDataPath },

                { "SyncProgramDataPath", SyncProgramDataPath },
                { "SyncConfigPath", SyncConfigPath },
                { "SyncDataPath", SyncDataPath },
                { "Internet_Online", Internet_Online.ToString() },
                { "AutoUpdaterSvc_Online", AutoUpdaterSvc_Online.ToString() },
                { "VIPRSyncSvc_Online", VIPRSyncSvc_Online.ToString() },
            };
        }

        /// <summary>
        /// Public, so other code can raise SettingUpdated with its own arguments. The ?. call does
        /// nothing when there are no subscribers.
        /// </summary>
        public static void OnSettingsUpdated(TMAWEventArgs e)
        {
            SettingUpdated?.Invoke(null, e);
        }

    }
}
