/*
 * Event data pairing a connected flag with the AsterNET ConnectionStateEvent behind the change;
 * the constructor's isConnected becomes ConnectionState, and the event is kept for handlers
 * needing its fields.
 */
using System;
using AsterNET.Manager.Event;

namespace BRIRINEX.Events.StateManager
{
    public class ConnectionStatusChangedEventArgs : EventArgs
    {
        private readonly bool connectionState;
        private readonly ConnectionStateEvent triggeringEvent;

        public bool ConnectionState { get { return connectionState; } }
        public ConnectionStateEvent TriggeringEvent { get { return triggeringEvent; } }

        public ConnectionStatusChangedEventArgs(bool isConnected, ConnectionStateEvent e)
        {
            this.connectionState = isConnected;
            this.triggeringEvent = e;
        }
    }
}
