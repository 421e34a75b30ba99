using System;
using System.Diagnostics;
using TTT;

namespace TallaLor
{
    /// <summary>
    /// Base for loggers. The four-argument WriteEntry is empty here, so nothing is written unless a
    /// subclass overrides it.
    /// </summary>
    public abstract class BRIRINEXLogger
    {
        private readonly string name;
        public virtual string Name
        {
            get { return name; }
        }

        protected BRIRINEXLogger(string name)
        {
            this.name = name;
        }

        protected internal virtual string AddTimestamp(string message)
        {
            return String.Format("{0} {1}: {2}", DateTimeHelper.getISOdate(DateTime.Now, "-"), DateTimeHelper.getISOTime(DateTime.Now, ":",false), message);
        }

        protected internal virtual string Formatted(string message, string details, EventLogEntryType eventEntryType)
        {
            // Example: ("Start", "ok", Warning) gives [Start] ok (errorlevel: "Warning").
            return string.Format("[{0}] {1} (errorlevel: \"{2}\")", message, details, eventEntryType);
        }

        protected internal virtual string Formatted(string message, string details, EventLogEntryType eventEntryType, int eventEntryID)
        {
            return string.Format("[{0}] {1} (errorlevel: \"{2}\", ID: {3})", message, details, eventEntryType, eventEntryID);
        }

        public virtual void WriteEntry(string message)
        {
            // Name becomes the message and the timestamped text becomes the details. -1 means no
            // event ID.
            WriteEntry(Name, AddTimestamp(message), EventLogEntryType.Information, -1);
        }

        public virtual void WriteEntry(string message, string details, EventLogEntryType eventEntryType = System.Diagnostics.EventLogEntryType.Information, int eventEntryID = -1)
        {

        }
    }
}
