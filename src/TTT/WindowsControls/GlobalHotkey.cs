using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace TTT.WindowsControls
{
    /// <summary>
    /// A system-wide hotkey. BRIRINEXManager.cs names it Hotkey through a using alias, because C#
    /// forbids a class named Hotkey to have its property Hotkey. The window that receives
    /// WM_HOTKEY is created by the first Register, on the calling (UI) thread, so HotkeyPressed is
    /// raised on that thread.
    /// </summary>
    public class GlobalHotkey : NativeWindow
    {
        private const int WM_HOTKEY = 0x312;
        private const int HOTKEY_ID = 1;
        private const int MOD_ALT = 0x1;
        private const int MOD_CONTROL = 0x2;
        private const int MOD_SHIFT = 0x4;
        private const uint KEYEVENTF_KEYUP = 0x2;

        [DllImport("user32.dll", SetLastError=true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk);

        [DllImport("user32.dll", SetLastError=true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        [DllImport("user32.dll")]
        private static extern void keybd_event(byte bVk, byte bScan, uint dwFlags, UIntPtr dwExtraInfo);

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(int vKey);

        public delegate void HotkeyPressedEventHandler();
        public event HotkeyPressedEventHandler HotkeyPressed;

        private readonly string uniqueName;
        private bool registered;

        /// <summary>
        /// A new definition takes effect with the next Register.
        /// </summary>
        public HotkeyDefinition Hotkey { get; set; }

        public GlobalHotkey(string uniqueName, HotkeyDefinition hotkey)
        {
            this.uniqueName = uniqueName;
            this.Hotkey = hotkey;
        }

        /// <summary>
        /// An invalid definition is not registered. A definition that the system refuses (taken
        /// by another program, or no user32 as under Mono) stays unregistered and is logged.
        /// </summary>
        public bool Register()
        {
            if (registered || !Hotkey.isValid)
            {
                return registered;
            }
            try
            {
                if (Handle == IntPtr.Zero)
                {
                    CreateHandle(new CreateParams() { Caption = uniqueName });
                }
                int modifiers = (Hotkey.ModifierControl ? MOD_CONTROL : 0) | (Hotkey.ModifierAlt ? MOD_ALT : 0) | (Hotkey.ModifierShift ? MOD_SHIFT : 0);
                registered = RegisterHotKey(Handle, HOTKEY_ID, modifiers, (int)Hotkey.key);
                if (!registered)
                {
                    BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry("Unable to register hotkey.", uniqueName + ": the key combination is refused (Win32 error " + Marshal.GetLastWin32Error() + ").", EventLogEntryType.Warning);
                }
            }
            catch (Exception ex)
            {
                BRIRINEX.My.MyLogManagerProperty.LogManager.WriteEntry("Unable to register hotkey.", uniqueName + ": " + ex.ToString(), EventLogEntryType.Warning);
            }
            return registered;
        }

        public bool Unregister()
        {
            if (registered)
            {
                registered = !UnregisterHotKey(Handle, HOTKEY_ID);
            }
            return !registered;
        }

        /// <summary>
        /// Sends key-up for the key and its modifiers and waits until they read as released, so a
        /// simulated Ctrl+C that follows is not mixed with them. The wait ends after a second.
        /// </summary>
        public void PreReleaseHotkeyKeys()
        {
            List<Keys> keys = new List<Keys>() { Hotkey.key };
            if (Hotkey.ModifierControl) keys.Add(Keys.ControlKey);
            if (Hotkey.ModifierAlt) keys.Add(Keys.Menu);
            if (Hotkey.ModifierShift) keys.Add(Keys.ShiftKey);
            foreach (Keys k in keys)
            {
                keybd_event((byte)k, 0, KEYEVENTF_KEYUP, UIntPtr.Zero);
            }
            Stopwatch waited = Stopwatch.StartNew();
            while (keys.Exists(k => GetAsyncKeyState((int)k) < 0) && waited.ElapsedMilliseconds < 1000)
            {
                Thread.Sleep(10);
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_HOTKEY && HotkeyPressed != null)
            {
                HotkeyPressed();
            }
            base.WndProc(ref m);
        }
    }
}
