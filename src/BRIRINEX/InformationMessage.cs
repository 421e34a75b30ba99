/*
 * Shows a timed notification card with a title, a message and a background that depends on the
 * icon. A System.Timers.Timer started in the constructor raises Timeout once its interval passes.
 * The close button raises Timeout at once, and clicking the control or either label raises
 * MessageClicked.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
namespace BRIRINEX;

public partial class InformationMessage
{
    /// <summary>
    /// The timeout is in milliseconds and counts from construction, not from when the control is
    /// shown. The timer is created before InitializeComponent because Dispose disposes it.
    /// </summary>
    public InformationMessage(int timeout)
    {
        MouseClick += InformationMessage_MouseClick;
        timeoutTimer = new System.Timers.Timer();
        timeoutTimer.Elapsed += timeoutTimer_Elapsed;
        InitializeComponent();
        this.timeoutTimer.Interval = timeout;
        this.timeoutTimer.Start();
    }

    public void SetText(ToolTipIcon icon, string title, string text)
    {
        lblTitle.Text = title;
        lblMessage.Text = text;
        // Icon values outside the four handled cases leave the previous background in place.
        switch (icon)
        {
            case ToolTipIcon.None:
                {
                    BackgroundImage = BRIRINEX.My.Resources.Resources.baloon_bg_bririnex;
                    break;
                }

            case ToolTipIcon.Info:
                {
                    BackgroundImage = BRIRINEX.My.Resources.Resources.baloon_bg_info;
                    break;
                }

            case ToolTipIcon.Warning:
                {
                    BackgroundImage = BRIRINEX.My.Resources.Resources.baloon_bg_warning;
                    break;
                }

            case ToolTipIcon.Error:
                {
                    BackgroundImage = BRIRINEX.My.Resources.Resources.baloon_bg_error;
                    break;
                }
        }
    }

    /// <summary>
    /// Stopping first makes each start of the timer raise Timeout only once. Without a
    /// SynchronizingObject, this handler runs on a thread-pool thread.
    /// </summary>
    private void timeoutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        timeoutTimer.Stop();
        var handler = Timeout;
        if (handler is not null)
        {
            handler(this, EventArgs.Empty);
        }
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
        // Closing reuses the timeout path, so subscribers cannot tell a dismissal from an expiry.
        timeoutTimer_Elapsed(null, null);
    }

    private void lblMessage_Click(object sender, EventArgs e)
    {
        var handler = MessageClicked;
        if (handler is not null)
        {
            handler(this, EventArgs.Empty);
        }
    }

    private void InformationMessage_MouseClick(object sender, MouseEventArgs e)
    {
        var handler = MessageClicked;
        if (handler is not null)
        {
            handler(this, EventArgs.Empty);
        }
    }

    private void lblTitle_Click(object sender, EventArgs e)
    {
        var handler = MessageClicked;
        if (handler is not null)
        {
            handler(this, EventArgs.Empty);
        }
    }
}
