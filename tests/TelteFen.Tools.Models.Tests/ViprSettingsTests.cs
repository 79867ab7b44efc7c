/*
 * Tests the static Settings and LocalDB classes. The first test subscribes to SettingUpdated and
 * checks that the setters raise events with the matching SharedSettings tags, in order. The other
 * tests check derived values: the inspector full name, the string dictionary from ToDictionary,
 * and the LocalDB file name and connection strings built from DBUniqueID, which fall back to
 * ReportGuid when it is empty. Values set here persist into later tests, so each test first sets
 * what it reads.
 */
using TelteFen.Tools.VIPR;

namespace TelteFen.Tools.Models.Tests
{
    /// <summary>
    /// Settings and LocalDB are static and share state, so every test of them stays in this class.
    /// </summary>
    public class ViprSettingsTests
    {
        /// <summary>
        /// The list of raised tags must equal the expected tags exactly. A setter that raises no
        /// event, raises twice or carries the wrong tag shifts the list and fails the test.
        /// </summary>
        [Fact]
        public void EachSetterRaisesSettingUpdatedWithItsTag()
        {
            // Each entry pairs a setter with the tag it should report. The order matters because
            // the assertion compares sequences.
            var setters = new (Action Set, SharedSettings Tag)[]
            {
                (() => Settings.ReadOnly = true, SharedSettings.ReadOnly),
                (() => Settings.ReportName = "12 Elm St", SharedSettings.ReportName),
                (() => Settings.ReportGuid = "r-1", SharedSettings.ReportGuid),
                (() => Settings.PropertyAddress = "12 Elm St", SharedSettings.PropertyAddress),
                (() => Settings.User = "ann", SharedSettings.User),
                (() => Settings.InspectionDate = new DateOnly(2026, 12, 14), SharedSettings.InspectionDate),
                (() => Settings.UserGUID = "u-1", SharedSettings.UserGuid),
                (() => Settings.InspectorFirstName = "Ann", SharedSettings.InspectorFirstName),
                (() => Settings.InspectorLastName = "Lee", SharedSettings.InspectorLastName),
                (() => Settings.InspectorLicense = "HI-1234", SharedSettings.InspectorLicense),
                (() => Settings.InspectorInitials = "AL", SharedSettings.InspectorInitials),
                (() => Settings.InspectorUserName = "alee", SharedSettings.InspectorUserName),
                (() => Settings.InspectorCredentials = "ACI", SharedSettings.InspectorCredentials),
                (() => Settings.InspectorStatus = "Active", SharedSettings.InspectorStatus),
                (() => Settings.InspectorTraining = true, SharedSettings.InspectorTraining),
                (() => Settings.ISNEnabled = true, SharedSettings.ISNEnabled),
                (() => Settings.LiteProgramDataPath = "lite", SharedSettings.LiteProgramDataPath),
                (() => Settings.LiteConfigPath = "lite/Configs", SharedSettings.LiteConfigPath),
                (() => Settings.LiteDataPath = "lite/Data", SharedSettings.LiteDataPath),
                (() => Settings.SyncProgramDataPath = "sync", SharedSettings.SyncProgramDataPath),
                (() => Settings.SyncConfigPath = "sync/Configs", SharedSettings.SyncConfigPath),
                (() => Settings.SyncDataPath = "sync/Data", SharedSettings.SyncDataPath),
                (() => Settings.Internet_Online = true, SharedSettings.InternetOnline),
                (() => Settings.AutoUpdaterSvc_Online = true, SharedSettings.AutoUpdaterSvcStatus),
                (() => Settings.VIPRSyncSvc_Online = true, SharedSettings.VIPRSyncSvcStatus),
                (() => Settings.ArchiveFileCount = 3, SharedSettings.ArchiveFileCount),
                (() => Settings.RFRFileCount = 2, SharedSettings.RFRFileCount),
            };
            var raised = new List<SharedSettings>();
            // The handler only records WhatChanged, so the sender and other event data are not
            // checked.
            Settings.SettingsUpdateHandler handler = (sender, e) => raised.Add(e.WhatChanged);
            Settings.SettingUpdated += handler;
            try
            {
                foreach (var setter in setters)
                    setter.Set();
            }
            finally
            {
                // Removing the handler in finally keeps the static event from calling into this
                // test's list later, even if a setter throws.
                Settings.SettingUpdated -= handler;
            }

            Assert.Equal(setters.Select(s => s.Tag), raised);
        }

        [Fact]
        public void FullNameAndDictionaryFollowTheSettings()
        {
            Settings.InspectorFirstName = "Ann";
            Settings.InspectorLastName = "Lee";
            Settings.ReportGuid = "r-42";
            // A false bool shows up in the dictionary as "False", the text of bool.ToString.
            Settings.Internet_Online = false;
            // Clearing the unique ID makes the LocalDB strings depend on ReportGuid, whatever an
            // earlier test left behind.
            LocalDB.DBUniqueID = "";

            // The dictionary is read after all setters run, so it must reflect the current values,
            // including computed ones such as the full name.
            var values = Settings.ToDictionary();

            Assert.Equal("Ann Lee", Settings.InspectorFullName);
            Assert.Equal("Ann Lee", values["InspectorFullName"]);
            Assert.Equal("r-42", values["ReportGuid"]);
            Assert.Equal("False", values["Internet_Online"]);
            // The dictionary exposes the LocalDB connection strings under keys named differently
            // from the LocalDB members.
            Assert.Equal(LocalDB.LocalDBString, values["LocalDBConnString"]);
            Assert.Equal(LocalDB.LocalDBString_ReadOnly, values["LocalDBConnString_ReadOnly"]);
        }

        [Fact]
        public void LocalDatabaseFollowsUniqueIdAndFallsBackToReportGuid()
        {
            Settings.ReportGuid = "r-42";
            // With an empty unique ID, the database name is "VIPR_" + ReportGuid + ".db3", giving
            // "VIPR_r-42.db3" here.
            LocalDB.DBUniqueID = "";

            // Only the end of DBPath is checked, because the start depends on the machine. The
            // path is then reused when building the expected strings.
            Assert.EndsWith(@"\VIPR\DB", LocalDB.DBPath);
            Assert.Equal("VIPR_r-42.db3", LocalDB.LocalDBName);
            Assert.Equal("Data Source=" + LocalDB.DBPath + @"\VIPR_r-42.db3;datetimeformat=CurrentCulture;", LocalDB.LocalDBString);

            // A non-empty unique ID takes priority over ReportGuid for the file name.
            LocalDB.DBUniqueID = "u-7";
            try
            {
                Assert.Equal("VIPR_u-7.db3", LocalDB.LocalDBName);
                Assert.Equal("Data Source=" + LocalDB.DBPath + @"\VIPR_u-7.db3;datetimeformat=CurrentCulture;", LocalDB.LocalDBConnString());
                // Passing true adds "Read Only=True;" after the default string.
                Assert.Equal("Data Source=" + LocalDB.DBPath + @"\VIPR_u-7.db3;datetimeformat=CurrentCulture;Read Only=True;", LocalDB.LocalDBConnString(true));
                // The cleanup string uses the same file and puts the sync, pooling and cache
                // options before the datetime format.
                Assert.Equal("Data Source=" + LocalDB.DBPath + @"\VIPR_u-7.db3;Synchronous=Full;Pooling=True;Max Pool Size=100;Cache=Shared;datetimeformat=CurrentCulture;", Settings.LocalDBConnString_CleanUp);
            }
            finally
            {
                // The reset is in finally so that the fallback to ReportGuid holds for the rest of
                // the run even if an assertion fails.
                LocalDB.DBUniqueID = "";
            }
            // This confirms that clearing the ID restores the fallback rather than keeping a
            // cached name.
            Assert.Equal("VIPR_r-42.db3", LocalDB.LocalDBName);
        }
    }
}
