/*
 * Thin wrapper over the Win32 GetPrivateProfileString and WritePrivateProfileStringA calls for one
 * INI file, whose name is set at construction. A read signals a missing key by returning
 * DefaultReturnValue, which callers compare against.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace TallaLor
{
    public class INIParser
    {
        private string defaultReturnValue = "undefined";
        private string fileName = "myapp.ini";

        public INIParser(string iniFile)
        {
            fileName = iniFile;
        }

        #region Properties

        public string DefaultReturnValue
        {
            get { return defaultReturnValue; }
            set { defaultReturnValue = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }

        #endregion

        #region Functions

        /// <summary>
        /// CharSet.Unicode makes the runtime bind the wide-character entry point for reads.
        /// </summary>
        [DllImport("Kernel32", CharSet = CharSet.Unicode)]
        private static extern short GetPrivateProfileString
            (string lpApplicationName,
             string lpsKeyName,
             string lpDefault,
             StringBuilder lpReturnedString,
             int nSize,
             string lpFileName);

        /// <summary>
        /// The A suffix and default marshaling send writes through the ANSI entry point, converting
        /// text through the system code page, while reads use the Unicode one.
        /// </summary>
        [DllImport("Kernel32")]
        private static extern bool WritePrivateProfileStringA
            (string appname,
             string sKeyName,
             string newString,
             string fileName);

        /// <summary>
        /// A missing section or key yields defaultReturnValue, which is "undefined" unless changed.
        /// The buffer holds 500 characters, so longer values come back truncated.
        /// </summary>
        public string GetINIValue(string section, string keyName)
        {
            var sb = new StringBuilder(500);
            GetPrivateProfileString(section, keyName, defaultReturnValue, sb, sb.Capacity, fileName);
            return sb.ToString();
        }

        /// <summary>
        /// Returns the Win32 success flag; Configuration's WriteValue ignores it.
        /// </summary>
        public bool WriteINIValue(string section, string keyName, string value)
        {
            return WritePrivateProfileStringA(section, keyName, value, fileName);
        }

        #endregion
    }
}
