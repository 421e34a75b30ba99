/*
 * Event data for CallLogger's NewLogEntry event, carrying one text value that either constructor
 * or the Data setter can fill.
 */
using System;

namespace BRIRINEX
{
    public class CallLoggerEventArgs : EventArgs
    {
        private string data;
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        public CallLoggerEventArgs() { }
        public CallLoggerEventArgs(string status)
        {
            this.data = status;
        }
    }
}
