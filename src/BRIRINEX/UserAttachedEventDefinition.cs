using TTT.database;

namespace BRIRINEX
{
    /// <summary>
    /// Stored in settings; the parameterless constructor and public setters let it be rebuilt.
    /// Enabled is then false until set, unlike the other constructor's default of true.
    /// </summary>
    [System.Serializable]
    public class UserAttachedEventDefinition
    {
        public UserAttachedEventDefinition()
        {
        }

        public UserAttachedEventDefinition(string uri, BRIRINEX.Enums.SettingsBRIRINEXEventType eventType, bool enabled = true)
        {
            URI = uri;
            EventType = eventType;
            Enabled = enabled;
        }

        private string _mURI;
        private bool _mEnabled;
        private BRIRINEX.Enums.SettingsBRIRINEXEventType _mEventtype;

        /// <summary>
        /// May hold placeholders and a "|" splitting the program from its arguments.
        /// </summary>
        public string URI
        {
            get
            {
                return _mURI;
            }
            set
            {
                _mURI = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return _mEnabled;
            }
            set
            {
                _mEnabled = value;
            }
        }

        public BRIRINEX.Enums.SettingsBRIRINEXEventType EventType
        {
            get
            {
                return _mEventtype;
            }
            set
            {
                _mEventtype = value;
            }
        }
    }
}
