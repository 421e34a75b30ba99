/*
 * Event data wrapping an AsterNET OriginateResponseEvent as received, so handlers read its fields
 * through TriggeringEvent; nothing else is added.
 */
using System;
using AsterNET.Manager.Event;

namespace BRIRINEX.Events.StateManager
{
    public class OriginateResponseReceivedEventArgs : EventArgs
    {
        private readonly OriginateResponseEvent triggeringEvent;
        public OriginateResponseEvent TriggeringEvent { get { return triggeringEvent; } }

        public OriginateResponseReceivedEventArgs(OriginateResponseEvent e)
        {
            this.triggeringEvent = e;
        }
    }
}
