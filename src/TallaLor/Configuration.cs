/*
 * Holds the program's connection, timing, logging and debug settings in fields, and copies them to
 * or from an INI file named after the executing assembly. ReadValuesFromINIFile and
 * WriteValuesToINIFile both run IniAction. IniAction walks one fixed list of section and key names
 * and passes each field by reference to DoAction, which picks the typed ReadValue or WriteValue;
 * those in turn go through INIParser. Because one list drives both directions, every setting is
 * written and read back under the same key. The before and after hooks run around each pass and
 * have empty bodies.
 */
using System;
using System.IO;

namespace TallaLor
{
    public class Configuration : ObservableImpl
    {
        /// <summary>
        /// Selects the direction of an IniAction pass.
        /// </summary>
        private enum eAction
        {
            Write,
            Read
        }

        private string applicationName;
        private bool autoConnectOnStartup;
        private bool autoDisconnectOnShutdown;
        /// <summary>
        /// Initial values like this one last only until a read. A key missing from the file sets
        /// the field to false, 0 or an empty string, not back to these values.
        /// </summary>
        private bool autoReconnect = true;
        private int autoReconnectInterval;
        private int connectionCheckInterval = 30;
        private int connectionResponseTimeOut;
        private bool createFolderWhenNotExists;
        private int databaseCheckInterval = 300;
        private string defaultContext = "Default";
        private bool debugEvents;
        /// <summary>
        /// Neither filter file name is in the IniAction key list, so both keep their initial values
        /// unless set through the property.
        /// </summary>
        private string extensionFilterFile = "ExtensionFilter.txt";
        /// <summary>
        /// File.Exists resolves this parser's bare file name against the process's current
        /// directory.
        /// </summary>
        private readonly INIParser iniParser;
        private string lineFilterFile = "LineFilter.txt";
        private bool logPingEvents;
        private int maxRetries = 3;
        private string serverName;
        private string serverPassword;
        private int serverPort;
        private string serverUser;
        /// <summary>
        /// The folder of the assembly file, fixed at construction.
        /// </summary>
        private readonly string workingDirectory;
        private string xmlExportBackupPath = "";
        private string xmlExportPath = "";

        #region properties

        public bool AutoConnectOnStartup
        {
            get { return autoConnectOnStartup; }
            set { autoConnectOnStartup = value; }
        }

        public bool AutoDisconnectOnShutdown
        {
            get { return autoDisconnectOnShutdown; }
            set { autoDisconnectOnShutdown = value; }
        }

        public bool AutoReconnect
        {
            get { return autoReconnect; }
            set { autoReconnect = value; }
        }

        public int AutoReconnectInterval
        {
            get { return autoReconnectInterval; }
            set { autoReconnectInterval = value; }
        }

        public int ConnectionCheckInterval
        {
            get { return connectionCheckInterval; }
            set { connectionCheckInterval = value; }
        }

        public int ConnectionResponseTimeOut
        {
            get { return connectionResponseTimeOut; }
            set { connectionResponseTimeOut = value; }
        }

        public bool CreateFolderWhenNotExists
        {
            get { return createFolderWhenNotExists; }
            set { createFolderWhenNotExists = value; }
        }

        public int DatabaseCheckInterval
        {
            get { return databaseCheckInterval; }
            set { databaseCheckInterval = value; }
        }

        public bool DebugEvents
        {
            get { return debugEvents; }
            set { debugEvents = value; }
        }

        public string DefaultContext
        {
            get { return defaultContext; }
            set { defaultContext = value; }
        }

        public string ExtensionFilterFile
        {
            get { return extensionFilterFile; }
            set { extensionFilterFile = value; }
        }

        /// <summary>
        /// The file is checked on every call; the result is not cached.
        /// </summary>
        public bool IniFileExists
        {
            get { return File.Exists(iniParser.FileName); }
        }

        public string LineFilterFile
        {
            get { return lineFilterFile; }
            set { lineFilterFile = value; }
        }

        public bool LogPingEvents
        {
            get { return logPingEvents; }
            set { logPingEvents = value; }
        }

        public int MaxRetries
        {
            get { return maxRetries; }
            set { maxRetries = value; }
        }

        public string ServerName
        {
            get { return serverName; }
            set { serverName = value; }
        }

        public string ServerPassword
        {
            get { return serverPassword; }
            set { serverPassword = value; }
        }

        public int ServerPort
        {
            get { return serverPort; }
            set { serverPort = value; }
        }

        public string ServerUser
        {
            get { return serverUser; }
            set { serverUser = value; }
        }

        public string XmlExportBackupPath
        {
            get { return xmlExportBackupPath; }
            set { xmlExportBackupPath = value; }
        }

        public string XmlExportPath
        {
            get { return xmlExportPath; }
            set { xmlExportPath = value; }
        }

        public string WorkingDirectory
        {
            get { return workingDirectory; }
        }

        #endregion

        public Configuration()
        {
            // Assembly.Location is the full path of the loaded file, so for "App\Tool.exe" the
            // working directory is "App" and the INI file name is "Tool.ini".
            workingDirectory = Path.GetDirectoryName(typeof(Configuration).Assembly.Location);

            applicationName = Path.GetFileNameWithoutExtension(typeof(Configuration).Assembly.Location);
            // Only the bare file name is passed on, without the working directory.
            iniParser = new INIParser(applicationName + ".ini");
        }

        private void AfterReading()
        {
        }

        private void AfterWriting()
        {
        }

        private void BeforeReading()
        {
        }

        private void BeforeWriting()
        {
        }

        /// <summary>
        /// The ref parameter lets a single call either fill the field from the file or write the
        /// field's current value, so each setting needs just one line in IniAction.
        /// </summary>
        private void DoAction(eAction action, string sSection, string sKeyName, ref bool value)
        {
            if (action == eAction.Read)
                ReadValue(sSection, sKeyName, out value);
            else
                WriteValue(sSection, sKeyName, value);
        }

        private void DoAction(eAction action, string sSection, string sKeyName, ref int value)
        {
            if (action == eAction.Read)
                ReadValue(sSection, sKeyName, out value);
            else
                WriteValue(sSection, sKeyName, value);
        }

        private void DoAction(eAction action, string section, string keyName, ref long value)
        {
            if (action == eAction.Read)
                ReadValue(section, keyName, out value);
            else
                WriteValue(section, keyName, value);
        }

        private void DoAction(eAction action, string section, string keyName, ref string value)
        {
            if (action == eAction.Read)
                ReadValue(section, keyName, out value);
            else
                WriteValue(section, keyName, value);
        }

        /// <summary>
        /// Keys are handled in the listed order. On a read, text that Convert cannot parse throws
        /// and stops the pass, and fields already read keep their new values.
        /// </summary>
        private void IniAction(eAction action)
        {
            if (action == eAction.Write)
                BeforeWriting();
            else
                BeforeReading();

            DoAction(action, "Connection", "ServerName", ref serverName);
            DoAction(action, "Connection", "ServerPort", ref serverPort);
            DoAction(action, "Connection", "ServerUser", ref serverUser);
            DoAction(action, "Connection", "ServerPassword", ref serverPassword);
            DoAction(action, "ConnectionTech", "maxRetries", ref maxRetries);
            DoAction(action, "ConnectionTech", "connectionCheckInterval", ref connectionCheckInterval);
            DoAction(action, "ConnectionTech", "AutoReconnectInterval", ref autoReconnectInterval);
            DoAction(action, "ConnectionTech", "connectionResponseTimeOut", ref connectionResponseTimeOut);
            // Files written by this code store the value under "databseCheckInterval", so changing
            // the key would stop existing files from supplying this setting.
            DoAction(action, "ConnectionTech", "databseCheckInterval", ref databaseCheckInterval);
            // The INI key is CreateFolderIfNotExists, while the property is named
            // CreateFolderWhenNotExists.
            DoAction(action, "Logging", "CreateFolderIfNotExists", ref createFolderWhenNotExists);
            DoAction(action, "Logging", "XMLExportPath", ref xmlExportPath);
            DoAction(action, "Logging", "XMLExportBackupPath", ref xmlExportBackupPath);
            DoAction(action, "Other", "DefaultContext", ref defaultContext);
            DoAction(action, "Other", "AutoConnectOnStartup", ref autoConnectOnStartup);
            DoAction(action, "Other", "AutoDisconnectOnShutdown", ref autoDisconnectOnShutdown);
            DoAction(action, "Other", "AutoReconnect", ref autoReconnect);
            DoAction(action, "Debug", "DebugEvents", ref debugEvents);
            DoAction(action, "Debug", "LogPingEvents", ref logPingEvents);

            if (action == eAction.Write)
                AfterWriting();
            else
                AfterReading();
        }

        /// <summary>
        /// A missing key comes back as DefaultReturnValue and leaves false. Otherwise
        /// Convert.ToBoolean accepts "True" or "False" in any case and throws FormatException on
        /// other text such as "1".
        /// </summary>
        private void ReadValue(string section, string keyName, out bool inTo)
        {
            string value = iniParser.GetINIValue(section, keyName);
            inTo = false;
            if (value != iniParser.DefaultReturnValue)
                inTo = Convert.ToBoolean(value);
        }

        /// <summary>
        /// A missing key gives 0; for example, connectionCheckInterval drops from 30 to 0.
        /// Non-numeric text throws FormatException, and a value outside the Int32 range throws
        /// OverflowException.
        /// </summary>
        private void ReadValue(string section, string keyName, out int inTo)
        {
            string value = iniParser.GetINIValue(section, keyName);
            inTo = 0;
            if (value != iniParser.DefaultReturnValue)
                inTo = Convert.ToInt32(value);
        }

        private void ReadValue(string section, string keyName, out long inTo)
        {
            string value = iniParser.GetINIValue(section, keyName);
            inTo = 0;
            if (value != iniParser.DefaultReturnValue)
                inTo = Convert.ToInt64(value);
        }

        /// <summary>
        /// A missing key gives an empty string, so defaultContext becomes "" rather than "Default".
        /// A stored value that equals DefaultReturnValue cannot be told apart from a missing key.
        /// </summary>
        private void ReadValue(string section, string keyName, out string inTo)
        {
            string value = iniParser.GetINIValue(section, keyName);
            inTo = string.Empty;
            if (value != iniParser.DefaultReturnValue)
                inTo = value;
        }

        private void WriteValue(string section, string keyName, bool value)
        {
            // Convert.ToString writes "True" or "False", which Convert.ToBoolean reads back.
            iniParser.WriteINIValue(section, keyName, Convert.ToString(value));
        }

        private void WriteValue(string section, string keyName, int value)
        {
            iniParser.WriteINIValue(section, keyName, Convert.ToString(value));
        }

        private void WriteValue(string section, string keyName, long value)
        {
            iniParser.WriteINIValue(section, keyName, Convert.ToString(value));
        }

        /// <summary>
        /// A null value reaches WritePrivateProfileString as NULL, which deletes the key.
        /// ServerName, for example, starts null, so writing before it is set removes that key from
        /// the file.
        /// </summary>
        private void WriteValue(string section, string keyName, string value)
        {
            iniParser.WriteINIValue(section, keyName, value);
        }

        /// <summary>
        /// Overwrites every listed field, including those that have initial values.
        /// </summary>
        public void ReadValuesFromINIFile()
        {
            IniAction(eAction.Read);
        }

        /// <summary>
        /// Writes every listed field, one INI write per key.
        /// </summary>
        public void WriteValuesToINIFile()
        {
            IniAction(eAction.Write);
        }
    }
}
