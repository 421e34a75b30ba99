using BRIRINEX;
using TTT.database;

namespace BRIRINEX
{
    /// <summary>
    /// Holds event type, account and parameters together so an event can be fired later. Generate
    /// equals the three-argument constructor; the parameterless one leaves every field at its
    /// default.
    /// </summary>
    public class UserAttachedEventPostponedHandler
    {
        public BRIRINEX.Enums.SettingsBRIRINEXEventType EventType;
        public BRIRINEX.Settings.SettingsAccount Account;
        public UserAttachedEventParameters Parameters;

        public UserAttachedEventPostponedHandler()
        {
        }

        public UserAttachedEventPostponedHandler(BRIRINEX.Enums.SettingsBRIRINEXEventType eventType, BRIRINEX.Settings.SettingsAccount account, UserAttachedEventParameters parameters)
        {
            EventType = eventType;
            Account = account;
            Parameters = parameters;
        }

        public static UserAttachedEventPostponedHandler Generate(BRIRINEX.Enums.SettingsBRIRINEXEventType eventType, BRIRINEX.Settings.SettingsAccount account, UserAttachedEventParameters parameters)
        {
            return new UserAttachedEventPostponedHandler(eventType, account, parameters);
        }
    }
}
