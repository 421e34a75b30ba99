using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BRIRINEX.WindowsIntegration
{
    /// <summary>
    /// Reads the position, bounds and state of the shell taskbar once, when created.
    /// </summary>
    public class TaskBar
    {
        private const string ClassName = "Shell_TrayWnd";

        public TaskBar()
        {
            try
            {
                APPBARDATA data = new APPBARDATA();
                data.cbSize = Marshal.SizeOf(typeof(APPBARDATA));
                data.hwnd = NativeMethods.FindWindow(ClassName, null);

                NativeMethods.SHAppBarMessage((int)ABMsg.ABM_GETTASKBARPOS, ref data);
                Position = (TaskbarPosition)data.uEdge;
                Bounds = Rectangle.FromLTRB(data.rc.Left, data.rc.Top, data.rc.Right, data.rc.Bottom);

                int state = NativeMethods.SHAppBarMessage((int)ABMsg.ABM_GETSTATE, ref data);
                AutoHide = (state & (int)ABState.ABS_AUTOHIDE) == (int)ABState.ABS_AUTOHIDE;
                AlwaysOnTop = (state & (int)ABState.ABS_ALWAYSONTOP) == (int)ABState.ABS_ALWAYSONTOP;
            }
            catch (TypeLoadException)
            {
                // Without user32/shell32 (Mono on Linux: DllNotFoundException or
                // EntryPointNotFoundException) there is no shell taskbar. It is then taken to sit
                // at the bottom of the primary screen, and its bounds to be that screen's.
                Position = TaskbarPosition.Bottom;
                Bounds = Screen.PrimaryScreen.Bounds;
            }
        }

        public bool AutoHide { get; private set; }

        public bool AlwaysOnTop { get; private set; }

        public TaskbarPosition Position { get; private set; }

        public Rectangle Bounds { get; private set; }
    }
}
