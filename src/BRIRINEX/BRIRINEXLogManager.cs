/*
 * Holds one logger behind a lazily created shared Default and forwards entries to it. The
 * parameterless constructor tries the event logger first and falls back to the file logger if its
 * test entry throws. If that fails too, it shows a message box and keeps no logger. The other
 * constructor takes a caller-supplied logger, and its flags choose whether a failed test write is
 * shown, thrown, or silently disables logging. WriteEntry does nothing while the logger is null.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BRIRINEX
{
    public class BRIRINEXLogManager
    {
        #region "Singelton"

        /// <summary>
        /// Created by the first read of Default and reused by every later read.
        /// </summary>
        private static BRIRINEXLogManager mySharedLogManager;

        // Define a shared readonly property to return the default instance
        public static BRIRINEXLogManager Default
        {
            get
            {
                if (mySharedLogManager == null)
                {
                    mySharedLogManager = new BRIRINEXLogManager();
                }
                return mySharedLogManager;
            }
        }

        #endregion

        /// <summary>
        /// Readonly fields may be reassigned inside constructors, which the fallback below relies
        /// on; null means logging is off.
        /// </summary>
        private readonly TallaLor.BRIRINEXLogger logger;

        public BRIRINEXLogManager()
        {
            logger = new TallaLor.BRIRINEXEventLogger(My.MyProject.Application.Info.ProductName);
            try
            {
                // Only an exception from this test write, not from constructing the event logger,
                // switches to the file logger.
                logger.WriteEntry("Initializing LogSystem");
            }
            catch (Exception)
            {
                logger = new BRIRINEXFileLogger();
                try
                {
                    logger.WriteEntry("Initializing LogSystem");
                }
                catch (Exception ex)
                {
                    Interaction.MsgBox("LogSystem is not available (Possibly insufficient rights)\r\nProblem: " + ex.Message, MsgBoxStyle.Exclamation, "BRIRINEX LogSystem initialisation failed");
                    logger = null;
                }
            }
        }

        public BRIRINEXLogManager(TallaLor.BRIRINEXLogger customLogger, bool showExceptionsToUser = false, bool throwExceptions = true, bool doCheckAfterInitialisation = true)
        {
            // With a null customLogger, logger stays null and every WriteEntry call is a no-op.
            if (customLogger != null)
            {
                logger = customLogger;
                try
                {
                    // When the check is skipped, a broken logger only shows up on the first real
                    // write, and that exception reaches the caller.
                    if (doCheckAfterInitialisation)
                        logger.WriteEntry("Initializing LogSystem");
                }
                catch (Exception)
                {
                    if (showExceptionsToUser)
                        MessageBox.Show("LogSystem is not available", "LogSystem initialisation failed", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // With the default throwExceptions true, construction fails with
                    // LoggerInitializationException; otherwise the manager keeps running with
                    // logging disabled.
                    if (throwExceptions)
                        throw new TallaLor.LoggerInitializationException(customLogger);
                    else
                        logger = null;
                }
            }
        }

        public void WriteEntry(string message)
        {
            if (logger != null)
                logger.WriteEntry(message);
        }

        public void WriteEntry(string message, string details, EventLogEntryType eventEntryType = EventLogEntryType.Information, int eventEntryID = -1)
        {
            if (logger != null)
                logger.WriteEntry(message, details, eventEntryType, eventEntryID);
        }
    }
}
