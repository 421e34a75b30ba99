/*
 * Exercises what the manager does while calls happen: balloons in the messaging window,
 * user-attached event programs, queue pause, tray text and status light, and the flash panel rows.
 * Each test writes event definitions into the account through WithEvents, which restores the
 * previous list in a finally block. The effect is checked through a shell script that appends its
 * arguments as one line to a file in a per-instance temp folder. The constructor reconnects if
 * needed and hides the messaging window. Dispose hangs up both test extensions and deletes the
 * folder, so a failed test leaves no call or files behind.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AsterNET.Manager;
using AsterNET.Manager.Event;
using BRIRINEX.Enums;
using BRIRINEX.Settings;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// Calls as they happen: balloons, user-attached events, queue pause, tray and light, flash panel.
    /// </summary>
    [Collection("App")]
    public class CallEventsTests : System.IDisposable
    {
        private readonly AppFixture app;
        /// <summary>
        /// Temp folder for the script and its output; the random name keeps test instances apart.
        /// </summary>
        private readonly string folder;
        /// <summary>
        /// Shell script that every definition built by Runs points at.
        /// </summary>
        private readonly string script;
        /// <summary>
        /// File that each script run appends one line to; Ran looks for an exact line in it.
        /// </summary>
        private readonly string output;

        public CallEventsTests(AppFixture app)
        {
            this.app = app;
            // Earlier tests in the collection may leave the manager disconnected, and each test
            // here needs it logged in.
            if (!Ui.Run(() => app.Manager.IsConnected()))
            {
                Ui.Run(() => app.Manager.Connect());
            }
            // Hiding the balloon window drops the balloons earlier tests left.
            Ui.Run(() => ((FormMessaging)Ui.Field(app.Manager, "_mFormMessaging")).ShowMe(false));
            // The program an event runs: it writes its arguments as one line to a file.
            folder = Path.Combine(Path.GetTempPath(), "bririnex-events-" + Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            script = Path.Combine(folder, "event.sh");
            output = Path.Combine(folder, "ran.txt");
            // The script echoes "$@", so the filled-in arguments appear space-separated on one
            // line; >> appends, so several events in one test each add their own line.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" >> \"" + output + "\"\n");
            // chmod makes the script executable, and WaitForExit keeps the first event from
            // running it before the mode is set; this needs a Unix-like system with chmod on the
            // path.
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
        }

        public void Dispose()
        {
            // A test that stopped half-way leaves no call up for the next.
            app.Ami.Type("hangup 201");
            app.Ami.Type("hangup 202");
            // The recursive delete removes ran.txt along with the script.
            Directory.Delete(folder, true);
        }

        private UserAttachedEventDefinition Runs(string arguments, SettingsBRIRINEXEventType eventType)
        {
            // The definition string is the program path, a "|", then the argument template whose
            // %%...%% codes are filled when the event fires.
            return new UserAttachedEventDefinition(script + "|" + arguments, eventType);
        }

        private bool Ran(string line)
        {
            // Matches whole lines exactly, so a line with extra or missing words does not count;
            // false before any event has run and created the file.
            return File.Exists(output) && File.ReadAllLines(output).Contains(line);
        }

        private bool Balloon(System.Func<string, bool> text)
        {
            FormMessaging messaging = (FormMessaging)Ui.Field(app.Manager, "_mFormMessaging");
            // A balloon counts only while the messaging window is visible; the predicate tests the
            // label text of each InformationMessage on its info panel.
            return messaging.Visible && ((Panel)Ui.Field(messaging, "pnlInfoMessages")).Controls.OfType<InformationMessage>().Any(m => text(((Label)Ui.Field(m, "_lblMessage")).Text));
        }

        private void WithEvents(List<UserAttachedEventDefinition> events, System.Action job)
        {
            // The previous list is kept so the finally block can restore it even when an assertion
            // inside job throws.
            List<UserAttachedEventDefinition> before = app.Account.EventCatchList;
            app.SaveAccount(a => a.EventCatchList = events);
            try
            {
                job();
            }
            finally
            {
                app.SaveAccount(a => a.EventCatchList = before);
            }
        }

        [Fact]
        public void IncomingCallShowsTheRingingBalloonAndRunsRingAnsweredAndHangupActions()
        {
            // The expected lines below show %%CALLERID%% filled with the other party's number,
            // %%CALLERNAME%% with its name and %%OWNID%% with the own extension, for example "ring
            // 0687654321 Ringer 201".
            WithEvents(new List<UserAttachedEventDefinition>
            {
                Runs("ring %%CALLERID%% %%CALLERNAME%% %%OWNID%%", SettingsBRIRINEXEventType.OnRing),
                Runs("answered %%CALLERID%% %%OWNID%%", SettingsBRIRINEXEventType.OnAnswered),
                Runs("hangup %%CALLERID%% %%OWNID%%", SettingsBRIRINEXEventType.OnHangup),
                Runs("clicked %%CALLERID%%", SettingsBRIRINEXEventType.OnBalloonClickOnRing),
            }, () =>
            {
                // The light and the tray icon are read from the manager so the test can follow the
                // status each shows.
                StatusLightManager light = (StatusLightManager)Ui.Field(app.Manager, "statusLightManager");
                NotifyIcon tray = (NotifyIcon)Ui.Field(Ui.Field(app.Manager, "_bririnexTrayIcon"), "trayIcon");

                app.Ami.Type("ring 201 0687654321 Ringer");
                // The balloon text is "Incoming call: " plus the caller name typed in the ring
                // line.
                Assert.True(Ui.WaitUntil(() => Balloon(text => text == "Incoming call: Ringer")), "no ringing balloon with the caller's name");
                Assert.True(Ui.WaitUntil(() => Ran("ring 0687654321 Ringer 201")), "OnRing did not run with the caller");
                // The click action must not run on the ring alone, only after the click below.
                Assert.False(Ran("clicked 0687654321"));
                // The click goes to the last matching balloon label, since earlier balloons with
                // the same text may still be in the panel.
                Ui.Run(() => Ui.Raise(((Panel)Ui.Field(Ui.Field(app.Manager, "_mFormMessaging"), "pnlInfoMessages")).Controls.OfType<InformationMessage>()
                    .Select(m => (Label)Ui.Field(m, "_lblMessage")).Last(l => l.Text == "Incoming call: Ringer"), "OnClick", System.EventArgs.Empty));
                Assert.True(Ui.WaitUntil(() => Ran("clicked 0687654321")), "a click on the balloon did not run its action");
                // The tray text ends with the status name for Ringing and InCall, but with " -
                // Connected" for LoggedIn, as the hang-up check shows.
                Assert.True(Ui.WaitUntil(() => light.ShownStatus == ApplicationStatus.Ringing && tray.Text.EndsWith(" - Ringing")));

                app.Ami.Type("answer 201");
                Assert.True(Ui.WaitUntil(() => Ran("answered 0687654321 201")), "OnAnswered did not run");
                Assert.True(Ui.WaitUntil(() => light.ShownStatus == ApplicationStatus.InCall && tray.Text.EndsWith(" - InCall")));

                app.Ami.Type("hangup 201");
                Assert.True(Ui.WaitUntil(() => Ran("hangup 0687654321 201")), "OnHangup did not run");
                Assert.True(Ui.WaitUntil(() => light.ShownStatus == ApplicationStatus.LoggedIn && tray.Text.EndsWith(" - Connected")));
            });
        }

        [Fact]
        public void ConnectLogoffAndDialRunTheirActionsAndPauseTheOwnQueueMember()
        {
            // "#PAUSE" in place of a program path is checked below as a built-in action: on
            // origination it pauses the own queue member.
            WithEvents(new List<UserAttachedEventDefinition>
            {
                Runs("connected %%OWNID%%", SettingsBRIRINEXEventType.OnAccountConnected),
                Runs("logoff %%OWNID%%", SettingsBRIRINEXEventType.OnAccountLogoff),
                Runs("dialed %%CALLERID%% %%OWNID%%", SettingsBRIRINEXEventType.OnOriginated),
                Runs("outclick %%CALLERID%%", SettingsBRIRINEXEventType.OnBalloonClickOnOutgoingCall),
                new UserAttachedEventDefinition("#PAUSE", SettingsBRIRINEXEventType.OnOriginated),
            }, () =>
            {
                // Disconnecting and then connecting lets both account actions run within this
                // test.
                Ui.Run(() => app.Manager.Disconnect());
                Assert.True(Ui.WaitUntil(() => Ran("logoff 201")), "OnAccountLogoff did not run");
                Ui.Run(() => app.Manager.Connect());
                Assert.True(Ui.WaitUntil(() => Ran("connected 201")), "OnAccountConnected did not run");

                int mark = app.Ami.Mark();
                Ui.Run(() => app.Manager.SetupCall("0612345678"));
                // The queue interface is built from the own extension and context as
                // local/201@from-internal/n, and the action must carry Paused=true.
                Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" QueuePause:") && l.Contains("Interface=local/201@from-internal/n;") && l.Contains("Paused=true")));
                Assert.True(Ui.WaitUntil(() => Ran("dialed 0612345678 201")), "OnOriginated did not run with the dialed number");
                Assert.True(Ui.WaitUntil(() => Balloon(text => text.StartsWith("Outgoing call: "))), "no outgoing call balloon");
                Ui.Run(() => Ui.Raise((Label)Ui.Field(((Panel)Ui.Field(Ui.Field(app.Manager, "_mFormMessaging"), "pnlInfoMessages")).Controls.OfType<InformationMessage>()
                    .Last(m => ((Label)Ui.Field(m, "_lblMessage")).Text.StartsWith("Outgoing call: ")), "_lblMessage"), "OnClick", System.EventArgs.Empty));
                Assert.True(Ui.WaitUntil(() => File.Exists(output) && File.ReadAllLines(output).Any(l => l.StartsWith("outclick "))), "a click on the outgoing balloon did not run its action");
                StatusLightManager light = (StatusLightManager)Ui.Field(app.Manager, "statusLightManager");
                // Originating puts the own status in InCall, and typing hangup returns it to
                // LoggedIn.
                Assert.True(Ui.WaitUntil(() => light.ShownStatus == ApplicationStatus.InCall));
                app.Ami.Type("hangup 201");
                Assert.True(Ui.WaitUntil(() => light.ShownStatus == ApplicationStatus.LoggedIn));
            });
        }

        [Fact]
        public void FlashPanelRowIsDrawnFollowsAMonitoredExtensionAndAClickDialsIt()
        {
            // The previous watch list is restored in finally through Monitor, because other tests
            // expect the original rows.
            SettingsMonitoringExtension[] before = app.Account.MonitoringExtensions;
            try
            {
                // Watching extension 202 adds a FlashPanelContact row for it after the reload that
                // Monitor triggers.
                Monitor(new[] { new SettingsMonitoringExtension { Name = "Colleague", Extension = "202" } });
                FrmFlashPanel panel = (FrmFlashPanel)Ui.Field(app.Manager, "_mPanelFlash");
                // Single fails if the reload left no row, or more than one row, for 202.
                FlashPanelContact row = Ui.Run(() => ((Control)Ui.Field(panel, "ListView1")).Controls.OfType<FlashPanelContact>().Single(c => c.Extension == "202"));

                // The panel loads the row unknown (grey); the reconnect after the save reads its idle state.
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.LoggedIn), "on connect: " + row.CurrentState);
                // The row follows ring, answer, hang-up and presence on 202 the same way GetStatus
                // follows the own extension.
                app.Ami.Type("ring 202 0687654321 Ringer");
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.Ringing), "ringing: " + row.CurrentState);
                app.Ami.Type("answer 202");
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.InCall), "in use: " + row.CurrentState);
                app.Ami.Type("hangup 202");
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.LoggedIn), "idle: " + row.CurrentState);
                app.Ami.Type("presence 202 away");
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.Busy), "away: " + row.CurrentState);
                app.Ami.Type("presence 202 available");
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.LoggedIn));
                // A database answer YES for the extension shows it busy.
                var connection = (ManagerConnection)Ui.Field(app.Manager, "_bririnexAsteriskConnection");
                ((System.EventHandler<DBGetResponseEvent>)Ui.Field(connection, "DBGetResponse"))
                    .Invoke(connection, new DBGetResponseEvent { Key = "202", Val = "YES" });
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.Busy), "database busy: " + row.CurrentState);
                // Cycling presence away and then available moves the row off the database busy
                // state and back to LoggedIn.
                app.Ami.Type("presence 202 away");
                app.Ami.Type("presence 202 available");
                Assert.True(Ui.WaitUntil(() => row.CurrentState == ApplicationStatus.LoggedIn));

                // On screen the row shows its state colour and its light background, not black.
                Ui.Run(() => panel.ShowMe(true, 10000));
                // Shown samples the screen pixel at each control's centre: the state picture must
                // be green for LoggedIn and the panel WhiteSmoke, so a row left undrawn, and so
                // black, fails.
                Assert.True(Ui.WaitUntil(() => Shown(row.PictureBox1) == Color.Green.ToArgb() && Shown(row.Panel1) == Color.WhiteSmoke.ToArgb()), "the row is not drawn");

                int mark = app.Ami.Mark();
                // A click on the row's name: under X11 the row's own controls take the overlay's clicks.
                Ui.Run(() => Ui.Raise(row.lblName, "OnClick", System.EventArgs.Empty));
                // The click must originate a call to the row's extension; typing hangup on 201
                // then ends it.
                Assert.Contains("Exten=202;", app.Ami.WaitForLine(mark, l => l.Contains(" Originate:")));
                app.Ami.Type("hangup 201");
                Ui.Run(() => panel.Hide());
            }
            finally
            {
                Monitor(before);
            }
        }

        [Fact]
        public void IncomingCallRingsForAnExtensionWithAProtocolListAndWithoutTheCallLog()
        {
            // The logger is read out before it is nulled below, so the finally block can put it
            // back in both places.
            var states = (BRIRINEXStateManager)Ui.Field(app.Manager, "_bririnexCurrentStateManager");
            object logger = Ui.Field(app.Manager, "bririnexCallLogger");
            var hungUp = new List<string>();
            // Records the connectedlinenum of every hang-up reported for the own extension; the
            // handler and the checks both take the lock on the list.
            BRIRINEXStateManager.OwnExtensionStateChangedEventHandler told = (sender, e) =>
            {
                if (e.EventType == Enums.StateManager.StatusChangedType.ByHangup)
                    lock (hungUp) hungUp.Add(((HangupEvent)e.TriggeringEvent).Attributes["connectedlinenum"]);
            };
            states.OwnExtensionStateChanged += told;
            try
            {
                // An extension written as the protocol list SIP|IAX/201 must still match channel
                // 201 for the balloon and the hang-up.
                app.SaveAccount(a => a.Extension = "SIP|IAX/201");
                app.Ami.Type("ring 201 0687650001 Listed");
                Assert.True(Ui.WaitUntil(() => Balloon(text => text == "Incoming call: Listed")), "no ringing balloon for SIP|IAX/201");
                app.Ami.Type("hangup 201");
                Assert.True(Ui.WaitUntil(() => { lock (hungUp) return hungUp.Contains("0687650001"); }));
                app.SaveAccount(a => a.Extension = "201");

                // The call log database could not be opened at start.
                Ui.SetField(app.Manager, "bririnexCallLogger", null);
                // With the logger nulled in both the manager and the state manager, ring, answer
                // and hang-up must still produce the balloon and the hang-up event.
                Ui.SetField(states, "bririnexCallLogger", null);
                app.Ami.Type("ring 201 0687650002 Unlogged");
                Assert.True(Ui.WaitUntil(() => Balloon(text => text == "Incoming call: Unlogged")), "no ringing balloon without the call log");
                app.Ami.Type("answer 201");
                app.Ami.Type("hangup 201");
                Assert.True(Ui.WaitUntil(() => { lock (hungUp) return hungUp.Contains("0687650002"); }), "the hang-up was not told without the call log");
            }
            finally
            {
                states.OwnExtensionStateChanged -= told;
                // Extension and logger are reset even when an assertion failed partway.
                app.SaveAccount(a => a.Extension = "201");
                Ui.SetField(app.Manager, "bririnexCallLogger", logger);
                Ui.SetField(states, "bririnexCallLogger", logger);
            }
        }

        [Fact]
        public void EventTemplatesFillEachDateAndTimeCodeWithItsOwnPart()
        {
            // Each part of the fixed time differs, so a code filled with the wrong part shows up:
            // month 3 gives %%M%% 3 and %%MM%% 03, minute 7 gives 7 and 07, day 4, second 9, and
            // hour 15 gives %%hh%% 03 and %%HH%% 15.
            var parameters = new UserAttachedEventParameters(new CallLeg("0612345678"), new CallLeg("201"), -1, "", new DateTime(2026, 3, 4, 15, 7, 9));
            SettingsAccount account = app.Account;
            // FireEvent is called directly with ref arguments, outside any call, so only the
            // template filling is tested.
            UserAttachedEventHelper.FireEvent(Runs("at %%M%% %%MM%% %%m%% %%mm%% %%d%% %%s%% %%hh%% %%HH%%", SettingsBRIRINEXEventType.OnRing), ref parameters, ref account);
            Assert.True(Ui.WaitUntil(() => Ran("at 3 03 7 07 4 9 03 15")), File.Exists(output) ? File.ReadAllText(output) : "nothing ran");
        }

        /// <summary>
        /// The colour that the screen shows in the middle of the control.
        /// </summary>
        private static int Shown(Control control)
        {
            // The centre point is converted to screen coordinates because CopyFromScreen reads
            // from the screen, not from the control.
            Point point = control.PointToScreen(new Point(control.Width / 2, control.Height / 2));
            using (var bitmap = new Bitmap(1, 1))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // Copies one pixel into the 1x1 bitmap; the graphics is disposed before
                    // GetPixel reads it.
                    graphics.CopyFromScreen(point, Point.Empty, new Size(1, 1));
                }
                return bitmap.GetPixel(0, 0).ToArgb();
            }
        }

        /// <summary>
        /// Saves the watched extensions as the settings form does, which makes the program reload them.
        /// </summary>
        private void Monitor(SettingsMonitoringExtension[] extensions)
        {
            app.SaveAccount(a => a.MonitoringExtensions = extensions);
            Ui.Run(() =>
            {
                // SettingsChangeRequiresReinit is forced true for this save so the program
                // reinitialises and reloads the watched extensions, then set back to its earlier
                // value.
                bool reinit = My.MySettingsProperty.Settings.SettingsChangeRequiresReinit;
                My.MySettingsProperty.Settings.SettingsChangeRequiresReinit = true;
                My.MySettingsProperty.Settings.Save();
                My.MySettingsProperty.Settings.SettingsChangeRequiresReinit = reinit;
            });
            // The test goes on only after the manager reports connected again following the
            // reload.
            Assert.True(Ui.WaitUntil(() => app.Manager.IsConnected()));
        }
    }
}
