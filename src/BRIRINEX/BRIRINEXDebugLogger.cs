/*
 * Sends log entries to a debug console form, building the text of each entry with the base
 * logger's timestamp and formatting helpers. When no form was supplied, entries are built and then
 * dropped.
 */
using System.Diagnostics;

namespace BRIRINEX
{
    public class BRIRINEXDebugLogger : TallaLor.BRIRINEXLogger
    {
        private readonly FormDebugConsole debugFormReference;

        /// <summary>
        /// A null form is accepted, and every later entry is then discarded. The base logger is
        /// named after the application's product name.
        /// </summary>
        public BRIRINEXDebugLogger(ref FormDebugConsole debugForm) : base(My.MyProject.Application.Info.ProductName)
        {
            if (debugForm != null)
            {
                debugFormReference = debugForm;
            }
        }

        public override void WriteEntry(string message)
        {
            // The one-argument form passes the base Name as the message and the timestamped text
            // as the details.
            this.WriteEntry(Name, AddTimestamp(message));
        }

        public override void WriteEntry(string message, string details, EventLogEntryType eventEntryType = EventLogEntryType.Information, int eventEntryID = -1)
        {
            // A negative ID, including the default -1, is left out of the formatted text.
            if (eventEntryID >= 0)
            {
                LogToDebugWindow(Formatted(message, details, eventEntryType, eventEntryID));
            }
            else
            {
                LogToDebugWindow(Formatted(message, details, eventEntryType));
            }
        }

        private void LogToDebugWindow(string message)
        {
            if (debugFormReference != null)
                debugFormReference.LogDebugEvent(message);
        }
    }
}
