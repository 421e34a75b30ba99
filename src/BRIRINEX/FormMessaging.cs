/*
 * Shows a borderless, always-on-top stack of balloon messages near the taskbar. ShowBalloon builds
 * an InformationMessage, adds it to the panel and shows the window for the balloon's timeout. Each
 * balloon's own Timeout event drops it again, and a click raises ClickedBalloon with the balloon's
 * tag. SetSize runs after every add or drop: it stacks the balloons 114 pixels apart, sizes the
 * window to fit, hides it when empty and places it on the taskbar's screen. Calls that may arrive
 * on other threads, including the System.Timers.Timer, are marshalled onto the UI thread through
 * Invoke using the matching delegate types.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using BRIRINEX.Enums;

namespace BRIRINEX
{
    public partial class FormMessaging
    {
        /// <summary>
        /// Hides the whole window after a timed ShowMe; it fires on a thread-pool thread, not the
        /// UI thread.
        /// </summary>
        private System.Timers.Timer showTimer;

        public event ClickedBalloonEventHandler ClickedBalloon;
        public delegate void ClickedBalloonEventHandler(object sender, object balloonData);

        public delegate void ClearBallons();

        /// <summary>
        /// Signatures for AddBalloon, DropBalloon and ShowMe, so each can re-invoke itself on the
        /// UI thread.
        /// </summary>
        public delegate void DlgAddBalloon(ref InformationMessage message);

        public delegate void DlgDropBalloon(ref InformationMessage message);

        public delegate void DlgPanelVisible(bool visible, int timeout);

        public FormMessaging()
        {
            this.Shown += frmMessaging_Shown;
            this.showTimer = new System.Timers.Timer();
            this.showTimer.Elapsed += ShowTimer_Elapsed;
            this.InitializeComponent();
        }

        private void frmMessaging_Shown(object sender, EventArgs e)
        {
            // Placement depends on the window size and the taskbar screen, so it is computed again
            // once the form is actually shown.
            SetSize();
        }

        /// <summary>
        /// A timeout of -1 shows the window without starting the hide timer; any other value
        /// restarts the timer, so the latest call sets when the window hides.
        /// </summary>
        public void ShowMe(bool setVisible, int timeout = 4000)
        {
            if (this.InvokeRequired)
            {
                DlgPanelVisible d = new DlgPanelVisible(ShowMe);
                this.Invoke(d, new object[] { setVisible, timeout });
                return;
            }
            if (setVisible)
            {
                Show();
                if (timeout != -1)
                {
                    this.showTimer.Stop();
                    this.showTimer.Interval = timeout;
                    this.showTimer.Start();
                }
            }
            else
            {
                // Hiding also removes every balloon, so a later show starts with an empty panel.
                mClearBaloons();
                Hide();
            }
        }

        private void ShowTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Stopping first means one timed show hides the window once.
            this.showTimer.Stop();
            try
            {
                DlgPanelVisible d = new DlgPanelVisible(ShowMe);
                // Invoke is needed because Elapsed runs off the UI thread; an exception from it,
                // for example once the form's handle is gone, is ignored.
                this.Invoke(d, new object[] { false, 1 });
            }
            catch
            {
            }
        }

        public void ShowBalloon(BalloonType icon, string text, string title, object balloonTag, int timeout = 15000)
        {
            // The same timeout drives both the balloon's own expiry and the window's hide timer.
            InformationMessage message = new InformationMessage(timeout);
            message.SetText(this.GetBalloonIcon(icon), title, text);
            message.Tag = RuntimeHelpers.GetObjectValue(balloonTag);
            message.Timeout += this.BalloonTimeout;
            message.MessageClicked += BalloonClick;
            AddBalloon(ref message);

            ShowMe(true, timeout);
        }

        private void BalloonClick(object sender, EventArgs e)
        {
            ClickedBalloonEventHandler clickedHandler = this.ClickedBalloon;
            // The handler is copied to a local first, so it cannot become null between the check
            // and the call.
            if (clickedHandler != null) clickedHandler(this, RuntimeHelpers.GetObjectValue(((InformationMessage)sender).Tag));
        }

        private void AddBalloon(ref InformationMessage message)
        {
            if (this.pnlInfoMessages.InvokeRequired)
            {
                DlgAddBalloon d = new DlgAddBalloon(AddBalloon);
                this.Invoke(d, new object[] { message });
                return;
            }
            this.pnlInfoMessages.Controls.Add(message);

            this.SetSize();
        }

        private void mClearBaloons()
        {
            if (this.pnlInfoMessages.InvokeRequired)
            {
                ClearBallons d = new ClearBallons(mClearBaloons);
                this.Invoke(d, new object[] { });
                return;
            }
            this.pnlInfoMessages.Controls.Clear();
        }

        private void DropBalloon(ref InformationMessage message)
        {
            if (this.pnlInfoMessages.InvokeRequired)
            {
                DlgDropBalloon d = new DlgDropBalloon(DropBalloon);
                this.Invoke(d, new object[] { message });
                return;
            }
            // Removing the last balloon leaves the panel empty, and SetSize then hides the window.
            this.pnlInfoMessages.Controls.Remove(message);

            this.SetSize();
        }

        private void BalloonTimeout(object sender, EventArgs e)
        {
            InformationMessage message = (InformationMessage)sender;
            DropBalloon(ref message);
        }

        private void SetSize()
        {
            BRIRINEX.WindowsIntegration.ScreenHelper screenHelp;
            System.Windows.Forms.Screen screenOfTaskbar;

            try
            {
                screenHelp = new BRIRINEX.WindowsIntegration.ScreenHelper();

                try
                {
                    screenOfTaskbar = screenHelp.TaskBarIsOnScreen;
                }
                catch (Exception)
                {
                    // If the taskbar's screen cannot be found, the primary screen is used instead.
                    screenOfTaskbar = Screen.PrimaryScreen;
                }
            }
            catch (Exception)
            {
                // Without the helper, the taskbar edge is unknown, so the switch is skipped and
                // the window goes to (0, 0).
                screenHelp = null;
                screenOfTaskbar = Screen.PrimaryScreen;
            }


            // Each balloon takes 114 pixels, so three balloons give a height of 342, with their
            // tops at 0, 114 and 228.
            this.Height = pnlInfoMessages.Controls.Count * 114;


            int i;
            int finalMessageTop = 0;
            int finalMessageLeft = 0;

            // With no balloons the height has just been set to 0 and the window is hidden without
            // moving it.
            if (pnlInfoMessages.Controls.Count == 0)
            {
                Hide();
                return;
            }

            for (i = 0; i <= pnlInfoMessages.Controls.Count - 1; i++)
            {
                pnlInfoMessages.Controls[i].Top = i * 114;
            }

            if (screenHelp != null)
            {
                switch (screenHelp.TaskBarDockEdge)
                {
                    case WindowsIntegration.TaskbarPosition.Left:
                        // The horizontal setting is a percentage of the free width. For example,
                        // with a working area at X 0 and 1920 wide and a form 237 wide, 100 gives
                        // 1683 and 50 gives Math.Round(841.5) = 842.
                        finalMessageLeft = screenOfTaskbar.WorkingArea.X + (int)Math.Round(((screenOfTaskbar.WorkingArea.Width - this.Width) * (My.MySettingsProperty.Settings.HorizontalMessagesPosition / 100.0)));
                        // The bottom edge of the window is aligned with the bottom of the working
                        // area.
                        finalMessageTop = screenOfTaskbar.WorkingArea.Y + (screenOfTaskbar.WorkingArea.Height - this.Height);


                        break;
                    case WindowsIntegration.TaskbarPosition.Top:

                        finalMessageLeft = screenOfTaskbar.WorkingArea.X + (int)Math.Round(((screenOfTaskbar.WorkingArea.Width - this.Width) * (My.MySettingsProperty.Settings.HorizontalMessagesPosition / 100.0)));
                        // With the taskbar at the top, the stack starts at the top of the working
                        // area instead.
                        finalMessageTop = screenOfTaskbar.WorkingArea.Y;

                        break;
                    case WindowsIntegration.TaskbarPosition.Right:
                        finalMessageLeft = screenOfTaskbar.WorkingArea.X + (int)Math.Round(((screenOfTaskbar.WorkingArea.Width - this.Width) * (My.MySettingsProperty.Settings.HorizontalMessagesPosition / 100.0)));
                        finalMessageTop = screenOfTaskbar.WorkingArea.Y + (screenOfTaskbar.WorkingArea.Height - this.Height);


                        break;
                    case WindowsIntegration.TaskbarPosition.Bottom:

                        finalMessageLeft = screenOfTaskbar.WorkingArea.X + (int)Math.Round(((screenOfTaskbar.WorkingArea.Width - this.Width) * (My.MySettingsProperty.Settings.HorizontalMessagesPosition / 100.0)));
                        finalMessageTop = screenOfTaskbar.WorkingArea.Y + (screenOfTaskbar.WorkingArea.Height - this.Height);

                        break;
                    default:
                        // An unrecognised edge leaves the location at (0, 0).
                        break;
                }
            }

            this.Location = new Point(finalMessageLeft, finalMessageTop);
        }

        private ToolTipIcon GetBalloonIcon(BalloonType typeOfBalloon)
        {
            ToolTipIcon result;
            switch (typeOfBalloon)
            {
                case BRIRINEX.Enums.BalloonType.InfoBalloon:
                    result = ToolTipIcon.Info;
                    break;
                case BRIRINEX.Enums.BalloonType.WarningBalloon:
                    result = ToolTipIcon.Warning;
                    break;
                case BRIRINEX.Enums.BalloonType.ErrorBalloon:
                    result = ToolTipIcon.Error;
                    break;
                default:
                    // Any other balloon type shows no icon.
                    result = ToolTipIcon.None;
                    break;
            }
            return result;
        }
    }
}
