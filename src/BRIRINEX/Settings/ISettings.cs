// Event handler dependencies
using BRIRINEX.Events;


namespace BRIRINEX.Settings
{
    /// <summary>
    /// Contract for one settings section: it loads and saves itself, reports unsaved edits through
    /// Changed, and names itself by a key and by menu and header texts.
    /// </summary>
    public interface ISettings
    {
        event SettingsChangedEventHandler SettingsChanged;
        event WarningDuringSaveEventHandler WarningDuringSave;


        bool Changed { get; }

        void SaveSettings();
        void LoadSettings();

        string Key { get; }
        string MenuDisplay { get; }
        string HeaderDisplay { get;  }
    }

    /// <summary>
    /// Handler signatures for the two events, taking argument types from BRIRINEX.Events.
    /// </summary>
    public delegate void SettingsChangedEventHandler(object sender, SettingsChangedEventArgs e);
    public delegate void WarningDuringSaveEventHandler(object sender, WarningDuringSaveEventArgs e);
}
