using System;
using System.Diagnostics;

namespace TallaLor
{
    /// <summary>
    /// Abstract logger family class.
    /// </summary>
    public abstract class BRIRINEXLogger
    {
        /// <summary>
        /// The name is fixed at construction, and derived loggers use it as their output source.
        /// </summary>
        private readonly string name;
        /// <summary>
        /// Instance Name property
        /// </summary>
        public string Name { get { return name; } }
        /// <summary>
        /// Instance Name
        /// </summary>
        /// <param name="name"></param>
        public BRIRINEXLogger(string name)
        {
            this.name = name;
        }
        /// <summary>
        /// Writes a message.
        /// </summary>
        /// <param name="message"></param>
        public abstract void WriteEntry(string message);
        /// <summary>
        /// Write a message with details.
        /// </summary>
        /// <param name="message">Message to write.</param>
        public abstract void WriteEntry(string message, string details, EventLogEntryType eventEntryType = EventLogEntryType.Information, int eventEntryID = -1);
        /// <summary>
        /// Returns the message with a timestamp added.
        /// </summary>
        /// <param name="message">The message</param>
        /// <returns>The message with the timestamp</returns>
        public static string AddTimestamp(string message)
        {
            // The local wall-clock time is used without the date, for example "14:05:09: message",
            // and its format depends on the current culture.
            return (DateTime.Now.ToLongTimeString() + ": " + message);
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
    }
}
