using System.Diagnostics;

namespace TallaLor
{
    /// <summary>
    /// Logger type that logs to the windows event log.
    /// </summary>
    public class BRIRINEXEventLogger : BRIRINEXLogger
    {
        public BRIRINEXEventLogger(string name)
            : base(name)
        { }
        /// <summary>
        /// Logs the specified message
        /// and and uses its own timestamp.
        /// </summary>
        /// <param name="message">The message to log.</param>
        public override void WriteEntry(string message)
        {
            // Name is used as the event source, and the written text always begins with the local
            // long time string, even though the log entry carries its own time as well.
            EventLog.WriteEntry(Name, AddTimestamp(message));
        }
        /// <summary>
        /// Logs the specified message and details and
        /// uses its own timestamp.
        /// </summary>
        /// <param name="message">The message to log.</param>
        /// <param name="details">The suplemental info
        /// for the message.</param>
        public override void WriteEntry(string message, string details,
            EventLogEntryType eventEntryType = EventLogEntryType.Information,
            int eventEntryID = -1)
        {
            // PermitOnly restricts the rest of this frame to administering the local machine's
            // event log ("." means this machine).
            new EventLogPermission(EventLogPermissionAccess.Administer, ".").PermitOnly();
            // Details are appended on a new line, and the entry ID is passed only when it is zero
            // or above, so the default of -1 means no ID is written.
            if (string.IsNullOrEmpty(details))
            { if (eventEntryID >= 0) EventLog.WriteEntry(Name, AddTimestamp(message), eventEntryType, eventEntryID);
              else EventLog.WriteEntry(Name, AddTimestamp(message), eventEntryType); }
            else
            { if (eventEntryID >= 0) EventLog.WriteEntry(Name, AddTimestamp(message + "\n" + details), eventEntryType, eventEntryID);
              else EventLog.WriteEntry(Name, AddTimestamp(message + "\n" + details), eventEntryType); }
        }
    }
}
