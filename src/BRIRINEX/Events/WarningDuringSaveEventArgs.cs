/*
 * Event data holding a success flag, a message and an optional exception. No property exposes the
 * exception; it is reached only through ToString, which appends a CRLF and the exception's full
 * text, or just the CRLF when the exception is null.
 */
using System;

namespace BRIRINEX.Events
{
    public class WarningDuringSaveEventArgs : EventArgs
    {
        private readonly bool successfulSave;
        private readonly string warningMessage;
        private readonly Exception exception;

        public bool SuccessfulSave { get { return successfulSave; } }
        public string WarningMessage { get { return warningMessage; } }

        public WarningDuringSaveEventArgs(bool successfulSave, string warningMessage, Exception ex)
        {
            this.successfulSave = successfulSave;
            this.warningMessage = warningMessage;
            this.exception = ex;
        }

        /// <summary>
        /// The message followed by the full exception text, as written to the log.
        /// </summary>
        public override string ToString()
        {
            return warningMessage + "\r\n" + (exception == null ? "" : exception.ToString());
        }
    }
}
