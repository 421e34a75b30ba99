/*
 * Writes log entries as lines appended to a per-day text file. The private LogFileFolder property
 * works out the target folder each time it is read. It starts from the saved LogFileLocation
 * setting. If that is empty, it falls back to a folder derived from the user configuration file or
 * from the personal documents folder, and creates the directory when it can. Both WriteEntry
 * overloads end in the four-argument one, which builds the filename from Name and today's date and
 * appends the base class's Formatted text.
 */
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace BRIRINEX
{
    public class BRIRINEXFileLogger : TallaLor.BRIRINEXLogger
    {
        /// <summary>
        /// The base constructor receives an empty string, and the base class decides what Name then
        /// holds.
        /// </summary>
        public BRIRINEXFileLogger() : base("")
        {
        }

        private string LogFileFolder
        {
            // With no setting, an admin process uses the folder of the roaming-and-local user
            // config file. Any other process gets a company-named subfolder of Personal, saved to
            // settings so later reads take the else branch. If creating the directory throws, ""
            // is returned, and Path.Combine then yields a bare filename relative to the current
            // directory.
            get
            {
                string folder = BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation;
                if (string.IsNullOrEmpty(folder))
                {
                    if (UACSecurity.IsAdmin())
                    {
                        var pathAndFilename = new FileInfo(System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath);
                        folder = pathAndFilename.DirectoryName + '\\';
                    }
                    else
                    {
                        string basePathFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                        // Example: a company name "My Company" becomes "My_Company" after
                        // stripping invalid path characters and replacing spaces.
                        string companyName = getSafeDirectoryName(My.MyProject.Application.Info.CompanyName).Replace(" ", "_");
                        folder = basePathFolder + '\\' + companyName;
                        // Da der Ordner noch nicht existiert kann er nich im ConfigFile geöffnet werden
                        BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation = folder;
                        BRIRINEX.My.MySettingsProperty.Settings.Save();
                        if (!Directory.Exists(BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation))
                        {
                            try
                            {
                                Directory.CreateDirectory(BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation);
                            }
                            catch (Exception)
                            {
                                return "";
                            }
                        }
                    }
                }
                else
                {
                    if (!Directory.Exists(BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation))
                    {
                        try
                        {
                            Directory.CreateDirectory(BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation);
                        }
                        catch (Exception)
                        {
                            return "";
                        }
                    }
                    folder = BRIRINEX.My.MySettingsProperty.Settings.LogFileLocation;
                }
                return folder;
            }
        }

        /// <summary>
        /// Removes each character from Path.GetInvalidPathChars with one Replace per character, so
        /// an empty name comes back empty.
        /// </summary>
        private string getSafeDirectoryName(string unsafeName)
        {
            // Remove any characters from the given name that are not valid in a directory name.
            string safeName = unsafeName;
            foreach (var invalidChar in Path.GetInvalidPathChars())
                safeName = safeName.Replace(Conversions.ToString(invalidChar), "");

            return safeName;
        }

        public override void WriteEntry(string message)
        {
            // AddTimestamp stamps the message, and the result goes in as details, with Name passed
            // as the message argument.
            WriteEntry(Name, AddTimestamp(message), EventLogEntryType.Information, -1);
        }

        public override void WriteEntry(string message, string details, EventLogEntryType eventEntryType = EventLogEntryType.Information, int eventEntryID = -1)
        {
            // LogFileFolder is re-read on every write, so a changed setting applies at once. Month
            // and day are not zero-padded, so month 3, day 5 gives a name ending "_3_5.log", and
            // each day starts a new file.
            string logFilename = Path.Combine(LogFileFolder, string.Format("{0}_{1}_{2}_{3}.log", new object[] { Name, DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString() }));
            // AppendAllText creates the file if it is missing. Its exceptions reach the caller,
            // and BRIRINEXLogManager uses them to decide whether this logger works.
            File.AppendAllText(logFilename, Formatted(message, details, eventEntryType, eventEntryID) + Environment.NewLine);
        }
    }
}
