/*
 * Tests the timers of FormMessaging and FrmFlashPanel: each balloon closes on its own timeout, a
 * show without timeout is not hidden by an earlier timed one, and the flash panel hides after its
 * timeout. The forms are created, read and disposed through Ui.Run. The waiting happens on the
 * test thread with Ui.WaitUntil or Sleep, so the UI thread stays free to run its timers.
 */
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// Balloons and the flash panel go away by themselves.
    /// </summary>
    public class NotificationTests
    {
        [Fact]
        public void ABalloonClosesAfterItsOwnTimeoutWhileALongerOneStays()
        {
            var messaging = Ui.Run(() => new FormMessaging());
            // The panel is read by reflection. It holds one control per balloon still showing.
            var balloons = (Panel)Ui.Field(messaging, "pnlInfoMessages");
            // With timeouts of 300 ms and 20000 ms, only the long balloon should remain well
            // inside the 5 second wait.
            Ui.Run(() => messaging.ShowBalloon(Enums.BalloonType.InfoBalloon, "short", "Short", null, 300));
            Ui.Run(() => messaging.ShowBalloon(Enums.BalloonType.InfoBalloon, "long", "Long", null, 20000));
            Assert.Equal(2, Ui.Run(() => balloons.Controls.Count));

            Assert.True(Ui.WaitUntil(() => balloons.Controls.Count == 1, 5000));
            // The balloon left must be the long one, and the form must still be visible while it
            // stays.
            Assert.Equal("Long", Ui.Run(() => ((InformationMessage)balloons.Controls[0]).lblTitle.Text));
            Assert.True(Ui.Run(() => messaging.Visible));
            Ui.Run(() => messaging.Dispose());
        }

        [Fact]
        public void AWindowShownWithoutTimeoutAfterATimedShowStaysUp()
        {
            var messaging = Ui.Run(() => new FormMessaging());
            Ui.Run(() => messaging.ShowBalloon(Enums.BalloonType.InfoBalloon, "short", "Short", null, 300));
            // The form hides first after the 300 ms balloon, so its timer has run once before the
            // untimed show.
            Assert.True(Ui.WaitUntil(() => !messaging.Visible, 5000));
            // A timeout of -1 shows the form without a timeout. The one-second sleep is more than
            // three times the earlier 300 ms, so a leftover timer would have hidden the form by
            // then.
            Ui.Run(() => messaging.ShowMe(true, -1));
            Thread.Sleep(1000);
            Assert.True(Ui.Run(() => messaging.Visible));
            Ui.Run(() => messaging.Dispose());
        }

        [Fact]
        public void TheFlashPanelHidesAgainAfterItsTimeout()
        {
            var panel = Ui.Run(() => new FrmFlashPanel());
            // The panel is shown for 300 ms, and the wait below allows up to 10 seconds for it to
            // hide.
            Ui.Run(() => panel.ShowMe(true, 300));
            Assert.True(Ui.Run(() => panel.Visible));
            Assert.True(Ui.WaitUntil(() => !panel.Visible, 10000));
            Ui.Run(() => panel.Dispose());
        }
    }
}
