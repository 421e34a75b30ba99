using System;
using System.Drawing;
using System.Windows.Forms;

namespace BRIRINEX
{
    /// <summary>
    /// The icon in the notification area. Its tooltip shows the state given to SetTrayIcon; it
    /// carries the context menu and reports clicks and the mouse entering and leaving it.
    /// </summary>
    public class TrayManager
    {
        public delegate void ClickedBalloonEventHandler(object sender, TallaLor.BalloonEventArgs e);
        public event ClickedBalloonEventHandler ClickedBalloon;

        public delegate void ClickedTrayIconEventHandler(object sender, EventArgs e);
        public event ClickedTrayIconEventHandler ClickedTrayIcon;

        public delegate void MouseEnteredTrayIconEventHandler(object sender, EventArgs e);
        public event MouseEnteredTrayIconEventHandler MouseEnteredTrayIcon;

        public delegate void MouseLeftTrayIconEventHandler(object sender, EventArgs e);
        public event MouseLeftTrayIconEventHandler MouseLeftTrayIcon;

        private readonly NotifyIcon trayIcon;
        // Runs while the mouse is over the icon, to notice it leaving.
        private readonly Timer mouseOverTimer;
        private Point lastMousePosition;

        public TrayManager(Enums.TrayIcon initial, bool visible)
        {
            trayIcon = new NotifyIcon();
            trayIcon.Icon = My.Resources.Resources.ico_renronor;
            trayIcon.MouseClick += trayIcon_MouseClick;
            trayIcon.MouseMove += trayIcon_MouseMove;
            trayIcon.BalloonTipClicked += trayIcon_BalloonTipClicked;

            mouseOverTimer = new Timer();
            mouseOverTimer.Interval = 250;
            mouseOverTimer.Tick += mouseOverTimer_Tick;

            SetTrayIcon(initial);
            trayIcon.Visible = visible;
        }

        public void LoadContextMenu(ContextMenuStrip contextMenu)
        {
            trayIcon.ContextMenuStrip = contextMenu;
        }

        public void SetTrayIcon(Enums.TrayIcon state)
        {
            trayIcon.Text = Application.ProductName + " - " + state.ToString();
        }

        public void Unload()
        {
            mouseOverTimer.Stop();
            mouseOverTimer.Dispose();
            trayIcon.Visible = false;
            trayIcon.Dispose();
        }

        private void trayIcon_MouseClick(object sender, MouseEventArgs e)
        {
            // The right button opens the context menu, so only the left one counts as a click.
            if (e.Button == MouseButtons.Left && ClickedTrayIcon != null)
            {
                ClickedTrayIcon(this, EventArgs.Empty);
            }
        }

        private void trayIcon_MouseMove(object sender, MouseEventArgs e)
        {
            lastMousePosition = Cursor.Position;
            if (!mouseOverTimer.Enabled)
            {
                mouseOverTimer.Start();
                if (MouseEnteredTrayIcon != null)
                {
                    MouseEnteredTrayIcon(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// The icon reports moves only while the mouse is over it, so a mouse that stands away from
        /// the last reported position has left it.
        /// </summary>
        private void mouseOverTimer_Tick(object sender, EventArgs e)
        {
            if (Cursor.Position != lastMousePosition)
            {
                mouseOverTimer.Stop();
                if (MouseLeftTrayIcon != null)
                {
                    MouseLeftTrayIcon(this, EventArgs.Empty);
                }
            }
        }

        private void trayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            if (ClickedBalloon != null)
            {
                ClickedBalloon(this, new TallaLor.BalloonEventArgs(trayIcon.BalloonTipTitle, trayIcon.BalloonTipIcon.ToString()));
            }
        }
    }
}
