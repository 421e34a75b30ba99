/*
 * Event data holding one BRIRINEXCallStatus value, set once by the constructor and read back
 * through a read-only property by event handlers.
 */
using System;

namespace BRIRINEX.Events
{
    public class BRIRINEXCallEventArgs : EventArgs
    {
        private readonly Enums.BRIRINEXCallStatus callStatus;
        public Enums.BRIRINEXCallStatus CallStatus { get { return callStatus; } }

        public BRIRINEXCallEventArgs(Enums.BRIRINEXCallStatus callStatus)
        {
            this.callStatus = callStatus;
        }
    }
}
