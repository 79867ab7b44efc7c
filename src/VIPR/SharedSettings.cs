/*
 * Names the setting that changed when Settings raises SettingUpdated: each setter passes one
 * member as TMAWEventArgs.WhatChanged. None (zero) is what a parameterless TMAWEventArgs starts
 * with. Numbers are explicit and not in declaration order (SyncProgramDataPath is 27), so a new
 * member needs an unused number.
 */
namespace TelteFen.Tools.VIPR
{
    public enum SharedSettings
    {
        None = 0,
        ReportName = 1,
        ReportGuid = 2,
        RFRStatus = 3,
        AutoUpdaterSvcStatus = 4,
        ArchiveStatus = 5,
        OnlineStatus = 6,
        VIPRSyncSvcStatus = 7,
        PropertyAddress = 8,
        User = 9,
        InspectionDate = 10,
        InspectorFirstName = 11,
        InspectorLastName = 12,
        InspectorLicense = 13,
        InspectorInitials = 14,
        InspectorUserName = 15,
        InspectorCredentials = 16,
        InspectorStatus = 17,
        InspectorTraining = 18,
        UserGuid = 19,
        LiteProgramDataPath = 20,
        LiteConfigPath = 21,
        LiteDataPath = 22,
        SyncConfigPath = 23,
        SyncDataPath = 24,
        InternetOnline = 25,
        AutoUpdater = 26,
        SyncProgramDataPath = 27,
        ArchiveFileCount = 28,
        RFRFileCount = 29,
        ReadOnly = 30,
        ISNEnabled = 31
    }
}
