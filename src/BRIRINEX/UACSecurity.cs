using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace BRIRINEX
{
    public static class UACSecurity
    {
        private const uint BCM_SETSHIELD = 0x160C;

        public static bool IsAdmin()
        {
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// UAC exists from Windows Vista (NT 6.0) on. There a process that is not elevated does not
        /// hold the administrator role, even when the user is an administrator.
        /// </summary>
        public static bool ElevationRequired()
        {
            return Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6 && !IsAdmin();
        }

        /// <summary>
        /// Buttons show the shield only with the system flat style.
        /// </summary>
        public static void AddShieldToButton(Button button)
        {
            button.FlatStyle = FlatStyle.System;
            NativeMethods.SendMessage(button.Handle, BCM_SETSHIELD, 0, 1);
        }
    }
}
