/*
 * Declares the types that Windows appbar calls use: the taskbar position and edge enums, the
 * appbar message codes, the state flags, and the APPBARDATA and RECT structs. The two structs have
 * their fields laid out in the same order as the native appbar structures they mirror.
 */
using System;
using System.Windows.Forms;


namespace BRIRINEX.WindowsIntegration
{
    /// <summary>
    /// Represents the position on the screen of the Windows taskbar.
    /// </summary>
    public enum TaskbarPosition
    {
        /// <summary>
        /// Unknown is -1, so Left through Bottom take 0 to 3, which matches ABE's values.
        /// </summary>
        Unknown = -1,
        Left,
        Top,
        Right,
        Bottom,
    }

    public enum ABE
    {
        Left,
        Top,
        Right,
        Bottom,
    }

    public enum ABMsg
    {
        /// <summary>
        /// ABM_NEW is zero and each later code counts up by one, so ABM_SETSTATE ends up as 10.
        /// </summary>
        ABM_NEW = 0,
        ABM_REMOVE,
        ABM_QUERYPOS,
        ABM_SETPOS,
        ABM_GETSTATE,
        ABM_GETTASKBARPOS,
        ABM_ACTIVATE,
        ABM_GETAUTOHIDEBAR,
        ABM_SETAUTOHIDEBAR,
        ABM_WINDOWPOSCHANGED,
        ABM_SETSTATE
    }

    public enum ABState
    {
        /// <summary>
        /// These values act as flags; ABS_AUTOHIDEANDONTOP is the union of the two, 1 | 2 = 3.
        /// </summary>
        ABS_MANUAL = 0,
        ABS_AUTOHIDE = 1,
        ABS_ALWAYSONTOP = 2,
        ABS_AUTOHIDEANDONTOP = 3
    }

    /// <summary>
    /// Contains information about a system appbar message.
    /// </summary>
    public struct APPBARDATA
    {
        /// <summary>
        /// Native appbar calls read cbSize as the size of the struct in bytes, so it must be set
        /// before the struct is passed.
        /// </summary>
        public int cbSize;
        public IntPtr hwnd;
        public int uCallbackMessage;
        public ABE uEdge;
        public RECT rc;
        public bool lParam;
    }

    public struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
    } 
}
