/*
 * Event data carrying an Asterisk.EventCommunicationType and an untyped argument array, both set
 * at construction and exposed read-only.
 */
using System;

namespace TallaLor
{
    public class EventReceivedEventArgs : EventArgs
    {
        private readonly object[] _argsList;
        private readonly Asterisk.EventCommunicationType _type;

        #region Properties

        public Asterisk.EventCommunicationType Type
        {
            get { return _type; }
        }

        public object[] Args
        {
            get { return _argsList; }
        }

        #endregion

        public EventReceivedEventArgs(Asterisk.EventCommunicationType type, object[] argsList)
        {
            _type = type;
            // The array is stored as passed, so the sender and every handler share one instance
            // and can change its elements.
            _argsList = argsList;
        }
    }
}
