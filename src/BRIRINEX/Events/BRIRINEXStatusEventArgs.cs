/*
 * Event data holding one ApplicationStatus value, stored by the constructor and read back through
 * ConnectionStatus; it cannot change after construction.
 */
using System;

namespace BRIRINEX.Events
{
    public class BRIRINEXStatusEventArgs : EventArgs
    {
        private readonly Enums.ApplicationStatus connectionStatus;
        public Enums.ApplicationStatus ConnectionStatus { get { return connectionStatus; } }

        public BRIRINEXStatusEventArgs(Enums.ApplicationStatus connectionStatus)
        {
            this.connectionStatus = connectionStatus;
        }
    }
}
