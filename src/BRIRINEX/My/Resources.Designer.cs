namespace BRIRINEX.My.Resources
{
    /// <summary>
    /// Strongly typed access to My/Resources.resx.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BRIRINEX.BRIRINEX.My.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static string ALLSETTINGS
        {
            get { return ResourceManager.GetString("ALLSETTINGS"); }
        }

        internal static global::System.Drawing.Bitmap baloon_bg_bririnex
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("baloon_bg_bririnex"); }
        }

        internal static global::System.Drawing.Bitmap baloon_bg_error
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("baloon_bg_error"); }
        }

        internal static global::System.Drawing.Bitmap baloon_bg_info
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("baloon_bg_info"); }
        }

        internal static global::System.Drawing.Bitmap baloon_bg_warning
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("baloon_bg_warning"); }
        }

        internal static global::System.Drawing.Bitmap btnDefaults
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("btnDefaults"); }
        }

        internal static global::System.Drawing.Bitmap company_renronor
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("company_renronor"); }
        }

        internal static global::System.Drawing.Bitmap ConnectionTestA
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ConnectionTestA"); }
        }

        internal static global::System.Drawing.Bitmap ConnectionTestB
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ConnectionTestB"); }
        }

        internal static global::System.Drawing.Bitmap ConnectionTestFailed
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ConnectionTestFailed"); }
        }

        internal static global::System.Drawing.Bitmap ConnectionTestOK
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ConnectionTestOK"); }
        }

        internal static global::System.Drawing.Bitmap ConnectionTestTimeout
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ConnectionTestTimeout"); }
        }

        internal static string ERRCalltoCannotBeSet
        {
            get { return ResourceManager.GetString("ERRCalltoCannotBeSet"); }
        }

        internal static string ERRContextMenuInIECannotBeSet
        {
            get { return ResourceManager.GetString("ERRContextMenuInIECannotBeSet"); }
        }

        internal static global::System.Drawing.Bitmap ico_delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ico_delete"); }
        }

        internal static global::System.Drawing.Icon ico_renronor
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ico_renronor"); }
        }

        internal static global::System.Drawing.Icon ico_safebit
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("ico_safebit"); }
        }

        internal static string IEDIAL
        {
            get { return ResourceManager.GetString("IEDIAL"); }
        }

        internal static global::System.Drawing.Bitmap move_bottom
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("move_bottom"); }
        }

        internal static global::System.Drawing.Bitmap move_down
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("move_down"); }
        }

        internal static global::System.Drawing.Bitmap move_top
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("move_top"); }
        }

        internal static global::System.Drawing.Bitmap move_up
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("move_up"); }
        }

        internal static string SQL_Create_AllTables
        {
            get { return ResourceManager.GetString("SQL_Create_AllTables"); }
        }

        internal static string SQL_FILTER_GetCallLog_DirectionFilter
        {
            get { return ResourceManager.GetString("SQL_FILTER_GetCallLog_DirectionFilter"); }
        }

        internal static string SQL_Insert_CallRegistration
        {
            get { return ResourceManager.GetString("SQL_Insert_CallRegistration"); }
        }

        internal static string SQL_Insert_DialedNumbers
        {
            get { return ResourceManager.GetString("SQL_Insert_DialedNumbers"); }
        }

        internal static string SQL_Insert_StateRegistration
        {
            get { return ResourceManager.GetString("SQL_Insert_StateRegistration"); }
        }

        internal static string SQL_RESET_StateInfo
        {
            get { return ResourceManager.GetString("SQL_RESET_StateInfo"); }
        }

        internal static string SQL_SELECT_CallDirectionByAsteriskID
        {
            get { return ResourceManager.GetString("SQL_SELECT_CallDirectionByAsteriskID"); }
        }

        internal static string SQL_SELECT_CalllogByAsteriskid
        {
            get { return ResourceManager.GetString("SQL_SELECT_CalllogByAsteriskid"); }
        }

        internal static string SQL_SELECT_CalllogByAsteriskidForHangup
        {
            get { return ResourceManager.GetString("SQL_SELECT_CalllogByAsteriskidForHangup"); }
        }

        internal static string SQL_SELECT_COUNT_CalllogsWithID
        {
            get { return ResourceManager.GetString("SQL_SELECT_COUNT_CalllogsWithID"); }
        }

        internal static string SQL_SELECT_COUNT_StateInfoRecords
        {
            get { return ResourceManager.GetString("SQL_SELECT_COUNT_StateInfoRecords"); }
        }

        internal static string SQL_SELECT_COUNT_TablesNamedLoggedCalls
        {
            get { return ResourceManager.GetString("SQL_SELECT_COUNT_TablesNamedLoggedCalls"); }
        }

        internal static string SQL_SELECT_GetCallLog
        {
            get { return ResourceManager.GetString("SQL_SELECT_GetCallLog"); }
        }

        internal static string SQL_UPDATE_UpdateBririnexID
        {
            get { return ResourceManager.GetString("SQL_UPDATE_UpdateBririnexID"); }
        }

        internal static string TooMuchData
        {
            get { return ResourceManager.GetString("TooMuchData"); }
        }

        internal static string TTSettingsAccountAsteriskContext
        {
            get { return ResourceManager.GetString("TTSettingsAccountAsteriskContext"); }
        }

        internal static string TTSettingsAccountAsteriskPassword
        {
            get { return ResourceManager.GetString("TTSettingsAccountAsteriskPassword"); }
        }

        internal static string TTSettingsAccountAsteriskUsername
        {
            get { return ResourceManager.GetString("TTSettingsAccountAsteriskUsername"); }
        }

        internal static string TTSettingsAccountDeleteAccount
        {
            get { return ResourceManager.GetString("TTSettingsAccountDeleteAccount"); }
        }

        internal static string TTSettingsAccountDescription
        {
            get { return ResourceManager.GetString("TTSettingsAccountDescription"); }
        }

        internal static string TTSettingsAccountDialTransformLoadTemplate
        {
            get { return ResourceManager.GetString("TTSettingsAccountDialTransformLoadTemplate"); }
        }

        internal static string TTSettingsAccountDialTransformRemoveRow
        {
            get { return ResourceManager.GetString("TTSettingsAccountDialTransformRemoveRow"); }
        }

        internal static string TTSettingsAccountDialTransformSortDown
        {
            get { return ResourceManager.GetString("TTSettingsAccountDialTransformSortDown"); }
        }

        internal static string TTSettingsAccountDialTransformSortToBottom
        {
            get { return ResourceManager.GetString("TTSettingsAccountDialTransformSortToBottom"); }
        }

        internal static string TTSettingsAccountDialTransformSortToTop
        {
            get { return ResourceManager.GetString("TTSettingsAccountDialTransformSortToTop"); }
        }

        internal static string TTSettingsAccountDialTransformSortUp
        {
            get { return ResourceManager.GetString("TTSettingsAccountDialTransformSortUp"); }
        }

        internal static string TTSettingsAccountEventToggleIncommingBalloon
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleIncommingBalloon"); }
        }

        internal static string TTSettingsAccountEventToggleOnAnswer
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnAnswer"); }
        }

        internal static string TTSettingsAccountEventToggleOnConnect
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnConnect"); }
        }

        internal static string TTSettingsAccountEventToggleOnHangup
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnHangup"); }
        }

        internal static string TTSettingsAccountEventToggleOnInitiated
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnInitiated"); }
        }

        internal static string TTSettingsAccountEventToggleOnLogoff
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnLogoff"); }
        }

        internal static string TTSettingsAccountEventToggleOnRing
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnRing"); }
        }

        internal static string TTSettingsAccountEventToggleOnSessionLock
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnSessionLock"); }
        }

        internal static string TTSettingsAccountEventToggleOnSessionUnlock
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOnSessionUnlock"); }
        }

        internal static string TTSettingsAccountEventToggleOutgoingBalloon
        {
            get { return ResourceManager.GetString("TTSettingsAccountEventToggleOutgoingBalloon"); }
        }

        internal static string TTSettingsAccountExtension
        {
            get { return ResourceManager.GetString("TTSettingsAccountExtension"); }
        }

        internal static string TTSettingsAccountMonitorGrid
        {
            get { return ResourceManager.GetString("TTSettingsAccountMonitorGrid"); }
        }

        internal static string TTSettingsAccountMonitorRemove
        {
            get { return ResourceManager.GetString("TTSettingsAccountMonitorRemove"); }
        }

        internal static string TTSettingsAccountPortNumber
        {
            get { return ResourceManager.GetString("TTSettingsAccountPortNumber"); }
        }

        internal static string TTSettingsAccountServerName
        {
            get { return ResourceManager.GetString("TTSettingsAccountServerName"); }
        }

        internal static string TTSettingsAccountSortDown
        {
            get { return ResourceManager.GetString("TTSettingsAccountSortDown"); }
        }

        internal static string TTSettingsAccountSortToBottom
        {
            get { return ResourceManager.GetString("TTSettingsAccountSortToBottom"); }
        }

        internal static string TTSettingsAccountSortToTop
        {
            get { return ResourceManager.GetString("TTSettingsAccountSortToTop"); }
        }

        internal static string TTSettingsAccountSortUp
        {
            get { return ResourceManager.GetString("TTSettingsAccountSortUp"); }
        }

        internal static string TTSettingsAppearanceAlwaysOnTop
        {
            get { return ResourceManager.GetString("TTSettingsAppearanceAlwaysOnTop"); }
        }

        internal static string TTSettingsAppearanceOpacityWhenActive
        {
            get { return ResourceManager.GetString("TTSettingsAppearanceOpacityWhenActive"); }
        }

        internal static string TTSettingsAppearanceOpacityWhenInactive
        {
            get { return ResourceManager.GetString("TTSettingsAppearanceOpacityWhenInactive"); }
        }

        internal static string TTSettingsAppearancePositionHorizontal
        {
            get { return ResourceManager.GetString("TTSettingsAppearancePositionHorizontal"); }
        }

        internal static string TTSettingsAppearancePositionMessagesHorizontal
        {
            get { return ResourceManager.GetString("TTSettingsAppearancePositionMessagesHorizontal"); }
        }

        internal static string TTSettingsAppearanceResetPosition
        {
            get { return ResourceManager.GetString("TTSettingsAppearanceResetPosition"); }
        }

        internal static string TTSettingsCalltoCurrentSituation
        {
            get { return ResourceManager.GetString("TTSettingsCalltoCurrentSituation"); }
        }

        internal static string TTSettingsCalltoSetForAllUsers
        {
            get { return ResourceManager.GetString("TTSettingsCalltoSetForAllUsers"); }
        }

        internal static string TTSettingsCalltoSetOnlyForCurrentUSer
        {
            get { return ResourceManager.GetString("TTSettingsCalltoSetOnlyForCurrentUSer"); }
        }

        internal static string TTSettingsContactsActionAfterChoosingNumber
        {
            get { return ResourceManager.GetString("TTSettingsContactsActionAfterChoosingNumber"); }
        }

        internal static string TTSettingsContactsContactImportLocation
        {
            get { return ResourceManager.GetString("TTSettingsContactsContactImportLocation"); }
        }

        internal static string TTSettingsContactsContactImportToggle
        {
            get { return ResourceManager.GetString("TTSettingsContactsContactImportToggle"); }
        }

        internal static string TTSettingsContactsOutlookIntegration
        {
            get { return ResourceManager.GetString("TTSettingsContactsOutlookIntegration"); }
        }

        internal static string TTSettingsContactsSuggestionsAbove
        {
            get { return ResourceManager.GetString("TTSettingsContactsSuggestionsAbove"); }
        }

        internal static string TTSettingsContactsSuggestionsBelow
        {
            get { return ResourceManager.GetString("TTSettingsContactsSuggestionsBelow"); }
        }

        internal static string TTSettingsContactsSuggestionsLimit
        {
            get { return ResourceManager.GetString("TTSettingsContactsSuggestionsLimit"); }
        }

        internal static string TTSettingsExperimentalSelfOriginatingDial
        {
            get { return ResourceManager.GetString("TTSettingsExperimentalSelfOriginatingDial"); }
        }

        internal static string TTSettingsExperimentalShowHistory
        {
            get { return ResourceManager.GetString("TTSettingsExperimentalShowHistory"); }
        }

        internal static string TTSettingsExperimentalShowIncommingCalls
        {
            get { return ResourceManager.GetString("TTSettingsExperimentalShowIncommingCalls"); }
        }

        internal static string TTSettingsExperimentalShowOutgoingCalls
        {
            get { return ResourceManager.GetString("TTSettingsExperimentalShowOutgoingCalls"); }
        }

        internal static string TTSettingsFileDialogFilter
        {
            get { return ResourceManager.GetString("TTSettingsFileDialogFilter"); }
        }

        internal static string TTSettingsFileDialogTitle
        {
            get { return ResourceManager.GetString("TTSettingsFileDialogTitle"); }
        }

        internal static string TTSettingsFrameCancel
        {
            get { return ResourceManager.GetString("TTSettingsFrameCancel"); }
        }

        internal static string TTSettingsFrameConfigFile
        {
            get { return ResourceManager.GetString("TTSettingsFrameConfigFile"); }
        }

        internal static string TTSettingsFrameLogo
        {
            get { return ResourceManager.GetString("TTSettingsFrameLogo"); }
        }

        internal static string TTSettingsFrameSaveClose
        {
            get { return ResourceManager.GetString("TTSettingsFrameSaveClose"); }
        }

        internal static string TTSettingsHotkeyAutoRedirect
        {
            get { return ResourceManager.GetString("TTSettingsHotkeyAutoRedirect"); }
        }

        internal static string TTSettingsHotkeyChoose
        {
            get { return ResourceManager.GetString("TTSettingsHotkeyChoose"); }
        }

        internal static string TTSettingsHotkeyNoAutoRedirect
        {
            get { return ResourceManager.GetString("TTSettingsHotkeyNoAutoRedirect"); }
        }

        internal static string TTSettingsIntegrateInInternetExplorer
        {
            get { return ResourceManager.GetString("TTSettingsIntegrateInInternetExplorer"); }
        }

        internal static string TTSettingsStartMaximized
        {
            get { return ResourceManager.GetString("TTSettingsStartMaximized"); }
        }

        internal static string TTSettingsStartOnWindowsStart
        {
            get { return ResourceManager.GetString("TTSettingsStartOnWindowsStart"); }
        }

        internal static string URLCompanyURL
        {
            get { return ResourceManager.GetString("URLCompanyURL"); }
        }

        internal static string URLContactFileSpecification
        {
            get { return ResourceManager.GetString("URLContactFileSpecification"); }
        }

        internal static string URLDefaultNamespace
        {
            get { return ResourceManager.GetString("URLDefaultNamespace"); }
        }

        internal static string UserEventInfoMessageDANameReplace
        {
            get { return ResourceManager.GetString("UserEventInfoMessageDANameReplace"); }
        }

        internal static string UserEventInfoMessageDAReplace
        {
            get { return ResourceManager.GetString("UserEventInfoMessageDAReplace"); }
        }

        internal static string UserEventInfoMessageOANameReplace
        {
            get { return ResourceManager.GetString("UserEventInfoMessageOANameReplace"); }
        }

        internal static string UserEventInfoMessageOAReplace
        {
            get { return ResourceManager.GetString("UserEventInfoMessageOAReplace"); }
        }

        internal static string UserEventReplaceStringDA
        {
            get { return ResourceManager.GetString("UserEventReplaceStringDA"); }
        }

        internal static string UserEventReplaceStringDAName
        {
            get { return ResourceManager.GetString("UserEventReplaceStringDAName"); }
        }

        internal static string UserEventReplaceStringOA
        {
            get { return ResourceManager.GetString("UserEventReplaceStringOA"); }
        }

        internal static string UserEventReplaceStringOAName
        {
            get { return ResourceManager.GetString("UserEventReplaceStringOAName"); }
        }

        internal static string WMSaveProblemBalloonHeader
        {
            get { return ResourceManager.GetString("WMSaveProblemBalloonHeader"); }
        }

        internal static string WMSaveProblemCaseSaveFailed
        {
            get { return ResourceManager.GetString("WMSaveProblemCaseSaveFailed"); }
        }

        internal static string WMSaveProblemCaseSaveSucces
        {
            get { return ResourceManager.GetString("WMSaveProblemCaseSaveSucces"); }
        }
    }
}
