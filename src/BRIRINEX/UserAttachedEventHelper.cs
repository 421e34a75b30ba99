using System;
using BRIRINEX;
using TTT.database;
using Microsoft.VisualBasic;
using System.Diagnostics;

namespace BRIRINEX
{
    /// <summary>
    /// Turns a stored event definition into a command line by filling placeholders from call data,
    /// then starts it.
    /// </summary>
    public class UserAttachedEventHelper
    {
        /// <summary>
        ///  Fire a user attached event
        /// </summary>
        /// <param name="eventdefinition">Definition of the event as stored in settings</param>
        /// <param name="parameters">Parameters for the event as received by the service</param>
        /// <param name="account">Account where the event is set for</param>
        public static void FireEvent(UserAttachedEventDefinition eventdefinition, ref UserAttachedEventParameters parameters, ref BRIRINEX.Settings.SettingsAccount account)
        {
            My.MyLogManagerProperty.LogManager.WriteEntry("Fire Event [" + eventdefinition.EventType.ToString() + "]");

            // Any failure while substituting or starting is logged and swallowed, so firing an
            // event never throws to the caller.
            try
            {
                executeProgram(SubstituteParameters(eventdefinition.URI, parameters, account));
            }
            catch (Exception ex)
            {
                My.MyLogManagerProperty.LogManager.WriteEntry("Error detected [" + ex.ToString() + "]");
            }
        }

        /// <summary>
        /// Placeholders are replaced everywhere they occur (start 1, count -1). With no parameters
        /// the URI is returned untouched, null included; with parameters a null URI becomes empty.
        /// </summary>
        private static string SubstituteParameters(string baseuri, UserAttachedEventParameters parameters, BRIRINEX.Settings.SettingsAccount account)
        {
            string outputuri = baseuri;

            if (parameters != null)
            {
                string accountInfo = "";

                if (account != null)
                {
                    accountInfo = ", AccountInfo = [" + account.ToString() + "]";
                }

                if (outputuri == null)
                    outputuri = string.Empty;
                My.MyLogManagerProperty.LogManager.WriteEntry("SubstituteParameters(). BaseURI = [" + outputuri + "], EventParameters = [" + parameters.ToString() + "]" + accountInfo);

                // Every call-data value goes through SafeValue before insertion; keep that for any
                // new placeholder.
                outputuri = Strings.Replace(outputuri, My.Resources.Resources.UserEventReplaceStringDA, SafeValue(parameters.DestinationAddress.LegID), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, My.Resources.Resources.UserEventReplaceStringDAName, SafeValue(parameters.DestinationAddress.LegName), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, My.Resources.Resources.UserEventReplaceStringOA, SafeValue(parameters.OriginAddress.LegID), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, My.Resources.Resources.UserEventReplaceStringOAName, SafeValue(parameters.OriginAddress.LegName), 1, -1, CompareMethod.Text);

                // Convenience codes to check into
                outputuri = Strings.Replace(outputuri, "%%CALLERID%%", SafeValue(parameters.OriginAddress.LegID), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%CALLERNAME%%", SafeValue(parameters.OriginAddress.LegName), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%OWNID%%", SafeValue(parameters.DestinationAddress.LegID), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%OWNNAME%%", SafeValue(parameters.DestinationAddress.LegName), 1, -1, CompareMethod.Text);

                // Dates in different styles
                outputuri = Strings.Replace(outputuri, "%%isodate%%", parameters.TimeOfEvent.ToString("yyyy-MM-dd"), 1, -1, CompareMethod.Text);
                // Example: 09:05:07 gives "09:05:07" for %%isotime%% and "090507" for
                // %%isotimetag%%. In a custom format ":" is the current culture's time separator.
                outputuri = Strings.Replace(outputuri, "%%isotime%%", parameters.TimeOfEvent.ToString("HH:mm:ss"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%isodatetag%%", parameters.TimeOfEvent.ToString("yyyyMMdd"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%isotimetag%%", parameters.TimeOfEvent.ToString("HHmmss"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%eurodate%%", parameters.TimeOfEvent.ToString("dd-MM-yyyy"), 1, -1, CompareMethod.Text);
                // In a custom format "/" is the current culture's date separator, so %%usadate%%
                // need not contain slashes.
                outputuri = Strings.Replace(outputuri, "%%usadate%%", parameters.TimeOfEvent.ToString("MM/dd/yyyy"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%asiadate%%", parameters.TimeOfEvent.ToString("yyyy-MM-dd"), 1, -1, CompareMethod.Text);

                // Newer mapped but formatted versions; month and minute, 12 and 24 hours differ in
                // case only, so those match case-sensitively. The one-letter codes take "%" so they
                // are read as custom formats, not as standard patterns.
                outputuri = Strings.Replace(outputuri, "%%yy%%", parameters.TimeOfEvent.ToString("yy"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%yyyy%%", parameters.TimeOfEvent.ToString("yyyy"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%M%%", parameters.TimeOfEvent.ToString("%M"), 1, -1, CompareMethod.Binary);
                outputuri = Strings.Replace(outputuri, "%%MM%%", parameters.TimeOfEvent.ToString("MM"), 1, -1, CompareMethod.Binary);
                // Month and day names (MMM, MMMM, ddd, dddd) and the %%tt%% designator follow the
                // current culture.
                outputuri = Strings.Replace(outputuri, "%%MMM%%", parameters.TimeOfEvent.ToString("MMM"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%MMMM%%", parameters.TimeOfEvent.ToString("MMMM"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%d%%", parameters.TimeOfEvent.ToString("%d"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%dd%%", parameters.TimeOfEvent.ToString("dd"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%ddd%%", parameters.TimeOfEvent.ToString("ddd"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%dddd%%", parameters.TimeOfEvent.ToString("dddd"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%HH%%", parameters.TimeOfEvent.ToString("HH"), 1, -1, CompareMethod.Binary);
                // hh is the 12-hour clock; pair it with %%tt%% for AM or PM.
                outputuri = Strings.Replace(outputuri, "%%hh%%", parameters.TimeOfEvent.ToString("hh"), 1, -1, CompareMethod.Binary);
                outputuri = Strings.Replace(outputuri, "%%m%%", parameters.TimeOfEvent.ToString("%m"), 1, -1, CompareMethod.Binary);
                outputuri = Strings.Replace(outputuri, "%%mm%%", parameters.TimeOfEvent.ToString("mm"), 1, -1, CompareMethod.Binary);
                outputuri = Strings.Replace(outputuri, "%%s%%", parameters.TimeOfEvent.ToString("%s"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%ss%%", parameters.TimeOfEvent.ToString("ss"), 1, -1, CompareMethod.Text);
                outputuri = Strings.Replace(outputuri, "%%tt%%", parameters.TimeOfEvent.ToString("tt"), 1, -1, CompareMethod.Text);
            }

            // Logged in full after substitution, so call data appears in the log.
            My.MyLogManagerProperty.LogManager.WriteEntry("SubstituteParameters(). Output = [" + outputuri + "]");

            return outputuri;
        }

        /// <summary>
        /// Strips characters from call data that could change the executable or its argument list
        /// </summary>
        private static string SafeValue(string value)
        {
            if (value == null)
                return null;

            return value.Replace("\"", "").Replace("|", "");
        }

        private static void executeProgram(string path)
        {
            try
            {
                // InStr is 1-based and returns 0 when no "|" is present.
                if (Strings.InStr(path, "|", CompareMethod.Binary) == 0)
                {
                    // No special executable, start with default for file/URI
                    Process.Start(path);
                }
                else
                {
                    // Starts an executable rather than the default for file/URI
                    string[] @params = Strings.Split(path, "|", -1, CompareMethod.Binary);

                    // Text before the first "|" is the program and the next segment its arguments;
                    // anything after a second "|" is not used.
                    Process.Start(@params[0], @params[1]);
                }
            }
            catch (Exception)
            {
                // Start failures are logged with the full command and not rethrown.
                My.MyLogManagerProperty.LogManager.WriteEntry("Problem trying to start command in function executeProgram(): [" + path + "]");
            }
        }
    }
}
