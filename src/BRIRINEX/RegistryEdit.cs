using System;
using System.Windows.Forms;
using Microsoft.Win32;
using TallaLor;

namespace BRIRINEX
{
    /// <summary>
    /// The autorun entry (a value named after the product under ...\CurrentVersion\Run of HKCU or
    /// HKLM) and the Internet Explorer context-menu entry (under HKCU). An entry counts as ours when
    /// it holds the path of this executable or script.
    /// </summary>
    public static class RegistryEdit
    {
        private const string AutoRunKey = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
        private const string IEMenuExtKey = "Software\\Microsoft\\Internet Explorer\\MenuExt";
        // Contexts 0x10: the entry is offered for selected text.
        private const int IEContextTextSelection = 0x10;

        private static string AutoRunName
        {
            get { return Application.ProductName; }
        }

        private static string IEMenuName
        {
            get { return "Dial with " + Application.ProductName; }
        }

        #region AutoRun

        /// <summary>
        /// Checked when either hive starts this executable, Different when an entry of that name
        /// starts something else.
        /// </summary>
        public static RegistryState AutoRun_IsSetByMe()
        {
            RegistryState currentUser = GetState(Registry.CurrentUser, AutoRunKey, AutoRunName, Application.ExecutablePath);
            RegistryState localMachine = GetState(Registry.LocalMachine, AutoRunKey, AutoRunName, Application.ExecutablePath);

            if (currentUser == RegistryState.Checked || localMachine == RegistryState.Checked)
            {
                return RegistryState.Checked;
            }
            if (currentUser == RegistryState.Different || localMachine == RegistryState.Different)
            {
                return RegistryState.Different;
            }
            return RegistryState.Unchecked;
        }

        /// <summary>
        /// Tells in which hives an autorun entry of this name exists. Returns false when the
        /// registry could not be read.
        /// </summary>
        public static bool AutoRun_IsSetRegKeyLocation(ref bool localMachine, ref bool currentUser)
        {
            try
            {
                localMachine = GetState(Registry.LocalMachine, AutoRunKey, AutoRunName, Application.ExecutablePath) != RegistryState.Unchecked;
                currentUser = GetState(Registry.CurrentUser, AutoRunKey, AutoRunName, Application.ExecutablePath) != RegistryState.Unchecked;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the entry for the current user.
        /// </summary>
        public static bool AutoRun_Install()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(AutoRunKey))
                {
                    key.SetValue(AutoRunName, "\"" + Application.ExecutablePath + "\"");
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public static bool AutoRun_Remove_LocalMachine()
        {
            return RemoveValue(Registry.LocalMachine, AutoRunKey, AutoRunName);
        }

        public static bool AutoRun_Remove_CurrentUser()
        {
            return RemoveValue(Registry.CurrentUser, AutoRunKey, AutoRunName);
        }

        /// <summary>
        /// Both hives are tried, even when the first fails.
        /// </summary>
        public static bool AutoRun_Remove_All()
        {
            return AutoRun_Remove_CurrentUser() & AutoRun_Remove_LocalMachine();
        }

        #endregion

        #region Internet Explorer context menu

        public static RegistryState IEContextMenu_IsSetByMe(string scriptPath)
        {
            return GetState(Registry.CurrentUser, IEMenuExtKey + "\\" + IEMenuName, "", scriptPath);
        }

        /// <summary>
        /// Throws when the key cannot be written.
        /// </summary>
        public static void IEContextMenu_Install(string scriptPath)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(IEMenuExtKey + "\\" + IEMenuName))
            {
                key.SetValue("", scriptPath);
                key.SetValue("Contexts", IEContextTextSelection, RegistryValueKind.DWord);
            }
        }

        public static void IEContextMenu_Remove()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(IEMenuExtKey, true))
            {
                if (key != null)
                {
                    key.DeleteSubKey(IEMenuName, false);
                }
            }
        }

        #endregion

        /// <summary>
        /// Unchecked when the value is missing or empty, Checked when it contains ourPath (case
        /// ignored), otherwise Different.
        /// </summary>
        private static RegistryState GetState(RegistryKey hive, string subKey, string valueName, string ourPath)
        {
            string value;
            using (RegistryKey key = hive.OpenSubKey(subKey))
            {
                value = (key == null) ? null : key.GetValue(valueName) as string;
            }

            if (string.IsNullOrEmpty(value))
            {
                return RegistryState.Unchecked;
            }
            if (value.ToUpper().Contains(ourPath.ToUpper()))
            {
                return RegistryState.Checked;
            }
            return RegistryState.Different;
        }

        private static bool RemoveValue(RegistryKey hive, string subKey, string valueName)
        {
            try
            {
                using (RegistryKey key = hive.OpenSubKey(subKey, true))
                {
                    if (key != null)
                    {
                        key.DeleteValue(valueName, false);
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
    }
}
