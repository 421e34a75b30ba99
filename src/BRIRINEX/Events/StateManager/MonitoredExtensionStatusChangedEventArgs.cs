/*
 * Event data carrying an extension string, the raw AsterNET ManagerEvent behind the change and a
 * StatusChangedType classifying it. The event is typed as the base ManagerEvent, so handlers must
 * test or cast to the concrete event class to read its specific fields; all three values are fixed
 * at construction.
 */
using System;
using AsterNET.Manager.Event;

namespace BRIRINEX.Events.StateManager
{
    public class MonitoredExtensionStatusChangedEventArgs : EventArgs
    {
        private readonly string aboutExtension;
        private readonly ManagerEvent triggeringEvent;
        private readonly Enums.StateManager.StatusChangedType eventType;

        public string AboutExtension { get { return aboutExtension; } }
        public ManagerEvent TriggeringEvent { get { return triggeringEvent; } }
        public Enums.StateManager.StatusChangedType EventType { get { return eventType; } }

        public MonitoredExtensionStatusChangedEventArgs(string monitoredExtension, ManagerEvent e, Enums.StateManager.StatusChangedType eventType)
        {
            this.aboutExtension = monitoredExtension;
            this.triggeringEvent = e;
            this.eventType = eventType;
        }
    }
}
