using System;
using System.Drawing;
using System.Windows.Forms;
using TTT.database;

namespace BRIRINEX.WindowsIntegration
{
    /// <summary>
    /// Snapshot of taskbar and screen layout; its values are only refreshed by Reload.
    /// </summary>
    public class ScreenHelper
    {
        private TaskBar _taskBarObject;
        private int _tBAppBarOnScreen;
        private Rectangle _rcVirtualScreen;

        #region Public methods, properties

        public ScreenHelper()
        {
            Reload();
        }

        public void Reload()
        {
            _taskBarObject = new TaskBar();

            // The taskbar must be read first; its bounds decide which screen number is stored.
            IsOnWhichScreen(TaskBarLocation);

            getVirtualScreenInfo();
        }

        public bool TaskBarAutoHide
        {
            get
            {
                return _taskBarObject.AutoHide;
            }
        }

        public bool TaskBarAlwaysOnTop
        {
            get
            {
                return _taskBarObject.AlwaysOnTop;
            }
        }

        public TaskbarPosition TaskBarDockEdge
        {
            get
            {
                return _taskBarObject.Position;
            }
        }

        public Rectangle TaskBarLocation
        {
            get
            {
                return _taskBarObject.Bounds;
            }
        }

        public int TaskBarIsOnScreenNumber
        {
            get
            {
                return _tBAppBarOnScreen;
            }
        }

        public Screen TaskBarIsOnScreen
        {
            get
            {
                // Screen numbers are 1-based, so one is subtracted to index AllScreens.
                return Screen.AllScreens[TaskBarIsOnScreenNumber - 1];
            }
        }

        public Rectangle VirtualScreen
        {
            get
            {
                return _rcVirtualScreen;
            }
        }

        /// <summary>
        /// Numbers screens from 1 in AllScreens order, matching TaskBarIsOnScreenNumber.
        /// </summary>
        public static string ScreenSizeDebugInfo()
        {
            string info = "";
            int screenno = 0;
            string primary = "";

            foreach (var item in Screen.AllScreens)
            {
                screenno += 1;
                if (item.Primary == true)
                {
                    primary = " (Primary)";
                }
                else
                {
                    primary = "";
                }

                info += "(Screen: <" + screenno.ToString() + ">) " + item.Bounds.ToString() + primary + "\r\n";
            }

            return info + "Counted " + screenno.ToString() + " screens." + "\r\n";
        }

        #endregion Public methods, properties

        public POINT GetCursorPos()
        {
            POINT pt = new POINT();

            NativeMethods.GetCursorPos(ref pt);

            return new POINT(pt.X, pt.Y);  // Relative to primary screen
        }

        #region Private methods

        /// <summary>
        /// Call after the taskbar has been created or relocated. Find out which screen the taskbar is initially on
        /// </summary>
        /// <param name="locationRectangle"></param>
        /// <remarks></remarks>
        private void IsOnWhichScreen(Rectangle locationRectangle)
        {
            // Only the taskbar's top-left corner is tested; if screens overlapped there the last
            // match wins, and with no match the previous number is kept.
            int i = 0;
            foreach (var item in Screen.AllScreens)
            {
                i += 1;
                if (item.Bounds.Contains(locationRectangle.X, locationRectangle.Y))
                {
                    _tBAppBarOnScreen = i;
                }
            }
        }

        /// <summary>
        /// Creates an encompassing rectangle for all available screens. Makes all the calculations we have to do in the event drags etc very easy
        /// </summary>
        /// <remarks></remarks>
        private void getVirtualScreenInfo()
        {
            // 0,0 is the origin, at the top left of the primary display

            int maxLeft = 0, maxTop = 0, maxRight = 0, maxBottom = 0;  // These should cover negative screen locations (non-primary screens)

            // Starting all bounds at 0 means the result always contains the primary origin.
            // Example: primary 1920x1080 at 0,0 and a 1280x1024 screen at -1280,0 give X -1280, Y
            // 0, width 3200, height 1080.
            foreach (var item in Screen.AllScreens)
            {
                if (item.Bounds.X < maxLeft)  // If any screen has negative x
                {
                    maxLeft = item.Bounds.X;
                }

                if ((item.Bounds.X + item.Bounds.Width) > maxRight) // right
                {
                    maxRight = item.Bounds.X + item.Bounds.Width;
                }

                if (item.Bounds.Y < maxTop)  // If any screen has negative y
                {
                    maxTop = item.Bounds.Y;
                }

                if ((item.Bounds.Y + item.Bounds.Height) > maxBottom)  // If bottom of any screen > combined bottom
                {
                    maxBottom = item.Bounds.Y + item.Bounds.Height;
                }
            }

            _rcVirtualScreen = new Rectangle(new Point(maxLeft, maxTop), new Size(maxRight - maxLeft, maxBottom - maxTop));
        }

        #endregion Private methods
    }
}
