/*
 * Event data carrying a ConnectionCheckStatus that is fixed at construction, since the property
 * has no setter.
 */
using System;
using BRIRINEX.Enums;

namespace BRIRINEX
{
    public class ConnectionCheckEventArgs : EventArgs
    {
        private readonly ConnectionCheckStatus status;
        public ConnectionCheckStatus Status { get { return status; } }

        public ConnectionCheckEventArgs(ConnectionCheckStatus status)
        {
            this.status = status;
        }
    }
}
