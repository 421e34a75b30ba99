/*
 * Checks what the program writes to its call log, using calls on extension 201 that are driven
 * through the fake AMI server in the shared app. Ring types a ring command and waits for the
 * status to change. HangUp attaches to the state manager's own-extension event before typing the
 * hang-up and returns the args for 201's own leg. Those args serve as the point after which the
 * log row exists, and they also give the call's direction and unique id. The log window is read
 * back from the manager and flattened by Rows. One test uses a standalone cDatabase on a throwaway
 * file instead of the app.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using AsterNET.Manager.Event;
using BRIRINEX.Enums.StateManager;
using BRIRINEX.Events.StateManager;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// Calls written to the SQLite call log, the "History..." window with its In/Out filter, and its export.
    /// </summary>
    [Collection("App")]
    public class CallLogTests
    {
        private readonly AppFixture app;

        public CallLogTests(AppFixture app)
        {
            this.app = app;
            // The fixture is shared across the "App" collection and an earlier test may have left
            // the manager disconnected, so the constructor reconnects only when needed.
            if (!Ui.Run(() => app.Manager.IsConnected()))
            {
                Ui.Run(() => app.Manager.Connect());
            }
        }

        private void Ring(string number, bool answer)
        {
            // The fake server's command rings extension 201 from the given number with the caller
            // name "Caller". Waiting for Ringing keeps the next command from racing the program's
            // handling of this one.
            app.Ami.Type("ring 201 " + number + " Caller");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.Ringing));
            if (answer)
            {
                // Answering is optional so that a test can produce a missed call. Without it the
                // status stays Ringing until the caller runs HangUp.
                app.Ami.Type("answer 201");
                Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.InCall));
            }
        }

        /// <summary>
        /// Hangs up 201's call; gives what the program tells of the hang-up of 201's own leg, which it
        /// tells only after writing the hang-up to the call log.
        /// </summary>
        private OwnExtensionStateChangedEventArgs HangUp()
        {
            // The private state manager is fetched by name so that the handler can be attached to
            // its event directly.
            var stateManager = (BRIRINEXStateManager)Ui.Field(app.Manager, "_bririnexCurrentStateManager");
            OwnExtensionStateChangedEventArgs told = null;
            // Only ByHangup events whose hang-up channel starts with "SIP/201-" count. The trunk
            // leg's hang-up, on a "SIP/trunk-" channel, is ignored, so the returned args describe
            // 201's own leg.
            BRIRINEXStateManager.OwnExtensionStateChangedEventHandler handler = (sender, e) =>
            {
                if (e.EventType == StatusChangedType.ByHangup && ((HangupEvent)e.TriggeringEvent).Channel.StartsWith("SIP/201-"))
                    told = e;
            };
            // Subscribing before typing the command matters, because otherwise the event could
            // fire before the handler exists and the wait would time out.
            stateManager.OwnExtensionStateChanged += handler;
            app.Ami.Type("hangup 201");
            Assert.True(Ui.WaitUntil(() => told != null));
            // The handler is removed after each use so that handlers from earlier hang-ups don't
            // pile up on the shared state manager.
            stateManager.OwnExtensionStateChanged -= handler;
            return told;
        }

        private FormCallLog ShowCallLog()
        {
            Ui.Run(() => app.Manager.ShowCallLog());
            // The form is read back from the manager field after ShowCallLog, so the test drives
            // the same instance that is on screen.
            return Ui.Run(() => (FormCallLog)Ui.Field(app.Manager, "formCallLog"));
        }

        /// <summary>
        /// The rows the window shows, each as its cells after the icon joined with '|', newest first.
        /// </summary>
        private static string[] Rows(FormCallLog log)
        {
            // Skip(1) drops the status icon cell, so a row reads like
            // "...|Caller|0611111111|4|Ended". The tests match a number as "|number|" to avoid
            // partial hits.
            return Ui.Run(() => log.dgvCallLog.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value))).ToArray());
        }

        [Fact]
        public void IncomingAndOriginatedCallsAreListedNewestFirstEachUnderItsOwnFilter()
        {
            Ring("0611111111", true);
            Assert.Equal(CallDirection.CallIn, HangUp().CallDirection);

            // The mark is taken before originating, so WaitForLine only looks at the Dial event
            // that this SetupCall produces.
            int mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.SetupCall("0622222222"));
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.StartsWith("event Dial:") && l.Contains("Dialstring=0622222222")));
            Assert.Equal(CallDirection.CallOut, HangUp().CallDirection);

            FormCallLog log = ShowCallLog();
            try
            {
                string[] both = Rows(log);
                int incoming = Array.FindIndex(both, r => r.Contains("|0611111111|"));
                int originated = Array.FindIndex(both, r => r.Contains("|0622222222|"));
                // With newest first, the originated call (made second) has the lower index. For
                // example, originated at 0 and incoming at 1 passes. The joined rows become the
                // failure message.
                Assert.True(originated >= 0 && incoming > originated, string.Join("\n", both));
                Assert.EndsWith("|Caller|0611111111|4|Ended", both[incoming]);
                // The rows paint, each with its status icon.
                Ui.Run(() => { using (var image = new System.Drawing.Bitmap(log.dgvCallLog.Width, log.dgvCallLog.Height)) log.dgvCallLog.DrawToBitmap(image, log.dgvCallLog.ClientRectangle); });

                // With the outgoing box off, only incoming calls should remain. The next block
                // does the reverse.
                Ui.Run(() => log.cbFilterOutgoing.Checked = false);
                Assert.Contains(Rows(log), r => r.Contains("|0611111111|"));
                Assert.DoesNotContain(Rows(log), r => r.Contains("|0622222222|"));

                Ui.Run(() => { log.cbFilterOutgoing.Checked = true; log.cbFilterIncomming.Checked = false; });
                Assert.Contains(Rows(log), r => r.Contains("|0622222222|"));
                Assert.DoesNotContain(Rows(log), r => r.Contains("|0611111111|"));
            }
            finally
            {
                // This runs even when an assertion failed: it puts both filters back on before
                // closing the window.
                Ui.Run(() => { log.cbFilterIncomming.Checked = true; log.cbFilterOutgoing.Checked = true; log.Close(); });
            }
        }

        [Fact]
        public void AFailingQueryGivesTheFirstRowsDefaultOrTheErrorWhenErrorsAreShown()
        {
            // The database is a fresh file with a GUID name, so there is no table "Missing" and
            // each query below fails.
            var db = new cDatabase("test");
            db.CreateConnectionString(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bririnex-" + Guid.NewGuid().ToString("N") + ".dat"));
            Assert.Null(db.GetFirstRow("SELECT * FROM Missing"));
            // When errors are not shown, the long getter falls back to -1. Passing true makes the
            // same failure surface as an exception.
            Assert.Equal(-1L, db.getFirstFieldAsLong("SELECT * FROM Missing", false));
            Assert.ThrowsAny<Exception>(() => db.getFirstFieldAsLong("SELECT * FROM Missing", true));
        }

        [Fact]
        public void CallHasUpEventOnlyForAnIncomingCallThatWasAnswered()
        {
            var logger = (CallLogger)Ui.Field(app.Manager, "bririnexCallLogger");
            Ring("0633333333", true);
            // The unique id comes from the hang-up event of 201's own leg. This is the value that
            // CallHasUpEvent is asked about.
            string answered = ((HangupEvent)HangUp().TriggeringEvent).UniqueId;
            Ring("0644444444", false);
            string missed = ((HangupEvent)HangUp().TriggeringEvent).UniqueId;

            Assert.True(Ui.Run(() => logger.CallHasUpEvent(answered)));
            Assert.False(Ui.Run(() => logger.CallHasUpEvent(missed)));
        }

        [Fact]
        public void ExportingTheSelectedRowsPutsTheirTextOnTheClipboard()
        {
            // Two missed calls are made. Newest first puts 0666666666 at row 0 and 0655555555 at
            // row 1, which is the row selected below.
            Ring("0655555555", false);
            HangUp();
            Ring("0666666666", false);
            HangUp();
            FormCallLog log = ShowCallLog();
            try
            {
                // The clipboard is emptied first: text on it would make the export ask in a message box.
                Ui.Run(() =>
                {
                    Clipboard.Clear();
                    log.dgvCallLog.ClearSelection();
                    log.dgvCallLog.Rows[1].Selected = true;
                    log.cmiExportSelectedToClipboardItem.PerformClick();
                });
                Assert.True(Ui.WaitUntil(() => Clipboard.ContainsText()));
                // The expected export is one line of quoted, comma-separated fields ending in
                // CRLF: a date and time, the trunk channel, 201's channel (each channel with 8 hex
                // digits), the caller name, the number and "4: Ended".
                Assert.Matches("^\"[-0-9]{10} [:0-9]{8}\",\"SIP/trunk-[0-9a-f]{8}\",\"SIP/201-[0-9a-f]{8}\",\"Caller\",\"0655555555\",\"4: Ended\"\r\n$",
                    Ui.Run(() => Clipboard.GetText()));
            }
            finally
            {
                Ui.Run(() => log.Close());
            }
        }
    }
}
