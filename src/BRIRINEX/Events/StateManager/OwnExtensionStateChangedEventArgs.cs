/*
 * Event data for a state change on an extension, carrying the extension, the caller id number and
 * name, a CallDirection, the raw AsterNET ManagerEvent and a StatusChangedType. The constructor
 * takes these six values in that order and stores each unchanged, so empty or null caller fields
 * reach handlers as given. TriggeringEvent is typed as the base ManagerEvent, so a handler needing
 * event-specific fields must check the concrete type before casting.
 */
using System;
using AsterNET.Manager.Event;

namespace BRIRINEX.Events.StateManager
{
    public class OwnExtensionStateChangedEventArgs : EventArgs
    {
        private readonly string aboutExtension;
        private readonly string callerId;
        private readonly string callerIdName;
        private readonly Enums.StateManager.CallDirection callDirection;
        private readonly ManagerEvent triggeringEvent;
        private readonly Enums.StateManager.StatusChangedType eventType;

        public string AboutExtension { get { return aboutExtension; } }
        public string CallerId { get { return callerId; } }
        public string CallerIdName { get { return callerIdName; } }
        public Enums.StateManager.CallDirection CallDirection { get { return callDirection; } }
        public ManagerEvent TriggeringEvent { get { return triggeringEvent; } }
        public Enums.StateManager.StatusChangedType EventType { get { return eventType; } }

        public OwnExtensionStateChangedEventArgs(string aboutExtension, string callerId, string callerIdName, Enums.StateManager.CallDirection callDirection, ManagerEvent e, Enums.StateManager.StatusChangedType eventType)
        {
            this.aboutExtension = aboutExtension;
            this.callerId = callerId;
            this.callerIdName = callerIdName;
            this.callDirection = callDirection;
            this.triggeringEvent = e;
            this.eventType = eventType;
        }
    }
}
