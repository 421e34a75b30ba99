/*
 * Declares the program's persisted settings as typed properties over the ApplicationSettingsBase
 * indexer, and exposes one shared instance through both MySettings.Default and
 * MySettingsProperty.Settings. Each getter reads this[name] and unboxes it to the declared type,
 * and each setter writes it back; a change reaches user.config only when the base class's Save is
 * called. When nothing is stored, the base class converts the DefaultSettingValue string to the
 * property type, so every property except Accounts starts with a typed default.
 */
namespace BRIRINEX.My
{
    /// <summary>
    /// The program's settings. All are user-scoped, so they can be written at runtime and are
    /// kept in the user's user.config; Save, Reset, Upgrade and SettingsSaving come from the base
    /// class.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed class MySettings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Created once by the static initializer and wrapped by Synchronized, so access to the
        /// property store from several threads goes through the wrapper's locking; every accessor
        /// in this file returns this same object.
        /// </summary>
        private static MySettings defaultInstance = (MySettings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new MySettings());

        public static MySettings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Has no DefaultSettingValue, so until a collection is assigned and saved the getter
        /// yields null rather than an empty collection; callers must create one before adding
        /// accounts.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        public global::System.Collections.Specialized.StringCollection Accounts
        {
            // Casting null succeeds, so a missing value only shows up when the caller dereferences
            // the result.
            get { return (global::System.Collections.Specialized.StringCollection)this["Accounts"]; }
            set { this["Accounts"] = value; }
        }

        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool AlwaysOnTopIfOpened
        {
            // The indexer key must equal the property name, because the base class registers each
            // setting under its property name; a mismatched key throws
            // SettingsPropertyNotFoundException. The unboxing cast needs the stored object to be
            // exactly a bool.
            get { return (bool)this["AlwaysOnTopIfOpened"]; }
            set { this["AlwaysOnTopIfOpened"] = value; }
        }

        /// <summary>
        /// Defaults to true when user.config holds no value for it.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool AutoConnectOnCalling
        {
            get { return (bool)this["AutoConnectOnCalling"]; }
            set { this["AutoConnectOnCalling"] = value; }
        }

        /// <summary>
        /// Defaults to true; like every setter here, a new value stays in memory until Save runs.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool AutoConnectOnStartup
        {
            get { return (bool)this["AutoConnectOnStartup"]; }
            set { this["AutoConnectOnStartup"] = value; }
        }

        /// <summary>
        /// Defaults to false until a saved value overrides it.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool AutoPickupOnDial
        {
            get { return (bool)this["AutoPickupOnDial"]; }
            set { this["AutoPickupOnDial"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool AutoReconnectOnFailure
        {
            get { return (bool)this["AutoReconnectOnFailure"]; }
            set { this["AutoReconnectOnFailure"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ContactsImportFromOutlook
        {
            get { return (bool)this["ContactsImportFromOutlook"]; }
            set { this["ContactsImportFromOutlook"] = value; }
        }

        /// <summary>
        /// The declared default is an empty DefaultSettingValue, and the getter casts whatever is
        /// stored to string.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string ContactsImportURI
        {
            get { return (string)this["ContactsImportURI"]; }
            set { this["ContactsImportURI"] = value; }
        }

        /// <summary>
        /// Defaults to false and is stored apart from ContactsImportURI; nothing here ties the two
        /// together.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ContactsImportURIenabled
        {
            get { return (bool)this["ContactsImportURIenabled"]; }
            set { this["ContactsImportURIenabled"] = value; }
        }

        /// <summary>
        /// String setting with an empty DefaultSettingValue, like LogFileLocation.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string DatabaseFileLocation
        {
            get { return (string)this["DatabaseFileLocation"]; }
            set { this["DatabaseFileLocation"] = value; }
        }

        /// <summary>
        /// Defaults to 15; the int converter parses the attribute text, and the unboxing cast needs
        /// the stored value to be an int.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("15")]
        public int DefaultBalloonTimeout
        {
            get { return (int)this["DefaultBalloonTimeout"]; }
            set { this["DefaultBalloonTimeout"] = value; }
        }

        /// <summary>
        /// Defaults to -1, the only negative default in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("-1")]
        public int DefaultCalloutAccount
        {
            get { return (int)this["DefaultCalloutAccount"]; }
            set { this["DefaultCalloutAccount"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HasBeenUpgraded
        {
            get { return (bool)this["HasBeenUpgraded"]; }
            set { this["HasBeenUpgraded"] = value; }
        }

        /// <summary>
        /// Defaults to 100, the same as HorizontalPopupsPosition; as an int it can also hold
        /// negative values, and nothing here restricts it.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("100")]
        public int HorizontalMessagesPosition
        {
            get { return (int)this["HorizontalMessagesPosition"]; }
            set { this["HorizontalMessagesPosition"] = value; }
        }

        /// <summary>
        /// Defaults to 100.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("100")]
        public int HorizontalPopupsPosition
        {
            get { return (int)this["HorizontalPopupsPosition"]; }
            set { this["HorizontalPopupsPosition"] = value; }
        }

        /// <summary>
        /// Defaults to false, like HotkeyCtrl and HotkeyShift.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HotkeyAlt
        {
            get { return (bool)this["HotkeyAlt"]; }
            set { this["HotkeyAlt"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HotkeyCtrl
        {
            get { return (bool)this["HotkeyCtrl"]; }
            set { this["HotkeyCtrl"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HotkeyShift
        {
            get { return (bool)this["HotkeyShift"]; }
            set { this["HotkeyShift"] = value; }
        }

        /// <summary>
        /// Defaults to 0 and is stored as a plain int, so nothing here validates the value a caller
        /// writes.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("0")]
        public int HotkeyKey
        {
            get { return (int)this["HotkeyKey"]; }
            set { this["HotkeyKey"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool HotkeyDirectDial
        {
            get { return (bool)this["HotkeyDirectDial"]; }
            set { this["HotkeyDirectDial"] = value; }
        }

        /// <summary>
        /// String setting with an empty DefaultSettingValue.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("")]
        public string LogFileLocation
        {
            get { return (string)this["LogFileLocation"]; }
            set { this["LogFileLocation"] = value; }
        }

        /// <summary>
        /// Defaults to true; the property name is also the stored key, so renaming the property
        /// would stop values saved under the old name from loading.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool LogWindowShowIncomming
        {
            get { return (bool)this["LogWindowShowIncomming"]; }
            set { this["LogWindowShowIncomming"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool LogWindowShowOutgoing
        {
            get { return (bool)this["LogWindowShowOutgoing"]; }
            set { this["LogWindowShowOutgoing"] = value; }
        }

        /// <summary>
        /// With nothing stored, the Point type converter turns the default text "0, 0" into
        /// Point(0, 0). Point is a struct, so callers get a copy and must assign a new value back
        /// to change the setting.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("0, 0")]
        public global::System.Drawing.Point MainformPosition
        {
            get { return (global::System.Drawing.Point)this["MainformPosition"]; }
            set { this["MainformPosition"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool OldVersionOriginate
        {
            get { return (bool)this["OldVersionOriginate"]; }
            set { this["OldVersionOriginate"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool OnlyOwnExtensionEvents
        {
            get { return (bool)this["OnlyOwnExtensionEvents"]; }
            set { this["OnlyOwnExtensionEvents"] = value; }
        }

        /// <summary>
        /// As a ushort the value ranges from 0 to 65535; the default is 100, and nothing here caps
        /// it at 100.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("100")]
        public ushort OpacityFocus
        {
            get { return (ushort)this["OpacityFocus"]; }
            set { this["OpacityFocus"] = value; }
        }

        /// <summary>
        /// Defaults to 80, with the same ushort range as OpacityFocus.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("80")]
        public ushort OpacityNonFocus
        {
            get { return (ushort)this["OpacityNonFocus"]; }
            set { this["OpacityNonFocus"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool PhonebookDialOnClick
        {
            get { return (bool)this["PhonebookDialOnClick"]; }
            set { this["PhonebookDialOnClick"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool PhonebookSuggestionsAbove
        {
            get { return (bool)this["PhonebookSuggestionsAbove"]; }
            set { this["PhonebookSuggestionsAbove"] = value; }
        }

        /// <summary>
        /// Defaults to false; the indexer key keeps the property's exact spelling, and both must
        /// stay identical.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool PopupBLFonAcitivity
        {
            get { return (bool)this["PopupBLFonAcitivity"]; }
            set { this["PopupBLFonAcitivity"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool SettingsChangeRequiresReinit
        {
            get { return (bool)this["SettingsChangeRequiresReinit"]; }
            set { this["SettingsChangeRequiresReinit"] = value; }
        }

        /// <summary>
        /// Defaults to true.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool ShowBRIRINEXOnStart
        {
            get { return (bool)this["ShowBRIRINEXOnStart"]; }
            set { this["ShowBRIRINEXOnStart"] = value; }
        }

        /// <summary>
        /// Defaults to false.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool ShowHistoryWindow
        {
            get { return (bool)this["ShowHistoryWindow"]; }
            set { this["ShowHistoryWindow"] = value; }
        }

        /// <summary>
        /// A ushort defaulting to 5, so it cannot hold a negative count.
        /// </summary>
        [global::System.Configuration.UserScopedSetting()]
        [global::System.Configuration.DefaultSettingValue("5")]
        public ushort SuggestItemCount
        {
            get { return (ushort)this["SuggestItemCount"]; }
            set { this["SuggestItemCount"] = value; }
        }
    }

    /// <summary>
    /// Static access to the settings instance in the style of VB's My.Settings; it adds no state of
    /// its own.
    /// </summary>
    [Microsoft.VisualBasic.HideModuleName()]
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    sealed internal class MySettingsProperty
    {
        internal static MySettings Settings
        {
            [System.Diagnostics.DebuggerHiddenAttribute()]
            get
            {
                // Returns the same synchronized instance as MySettings.Default, so a change made
                // through either path is visible through the other.
                return MySettings.Default;
            }
        }
    }
}
