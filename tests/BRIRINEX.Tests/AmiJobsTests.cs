/*
 * Drives the manager's connect, disconnect, dial, hang-up and status jobs, and checks each one
 * through the action lines the manager connection sends and the events the test types into it. The
 * constructor reconnects whenever an earlier test left the manager disconnected, so each test
 * starts logged in. Tests that change the account set it back to a known value at their end: the
 * password that logs in, and no cleaning rows. Most checks take a mark just before an action and
 * then look for a matching line after it, so output from earlier steps cannot satisfy them.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using AsterNET.Manager;
using BRIRINEX.SerializableDatatypes;
using BRIRINEX.Settings;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// Connect, dial, hang up and status, through BRIRINEXManager against the AMI stand-in.
    /// </summary>
    [Collection("App")]
    public class AmiJobsTests
    {
        /// <summary>
        /// Fixture shared by the "App" collection; its manager and connection outlive each test
        /// class instance.
        /// </summary>
        private readonly AppFixture app;

        public AmiJobsTests(AppFixture app)
        {
            this.app = app;
            // xUnit builds a new instance for every test, so this check runs before each one and
            // reconnects after a test that ended disconnected or logged in with a wrong password.
            if (!Ui.Run(() => app.Manager.IsConnected()))
            {
                Ui.Run(() => app.Manager.Connect());
            }
        }

        [Fact]
        public void ConnectLogsInAWrongSecretDoesNotAndDisconnectLogsOff()
        {
            // The mark is taken before disconnecting, so the Logoff line found is the one this
            // disconnect sends.
            int mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.Disconnect());
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" Logoff")));
            Assert.False(Ui.Run(() => app.Manager.IsConnected()));

            // A wrong password must leave IsConnected false after Connect.
            app.SaveAccount(a => a.Password = "wrong");
            Ui.Run(() => app.Manager.Connect());
            Assert.False(Ui.Run(() => app.Manager.IsConnected()));

            // "secret" is the password that logs in, so restoring it also leaves the account as
            // the other tests expect.
            app.SaveAccount(a => a.Password = "secret");
            Ui.Run(() => app.Manager.Connect());
            Assert.True(Ui.Run(() => app.Manager.IsConnected()));
            Assert.Equal(Enums.ApplicationStatus.LoggedIn, Ui.Run(() => app.Manager.GetStatus()));

            // A connect while connected logs the old connection off before the new one logs in.
            mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.Connect());
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" Logoff")));
            Assert.True(Ui.Run(() => app.Manager.IsConnected()));
        }

        [Fact]
        public void ASerializedConnectionLeavesThePasswordOut()
        {
            var copy = new SerializableManagerConnection();
            // The copy is loaded from the manager's own live connection, which holds the working
            // password, so the password's absence from the XML is a real check while the username
            // still has to appear.
            Ui.Run(() => copy.LoadByManagerConnection((ManagerConnection)Ui.Field(app.Manager, "_bririnexAsteriskConnection")));
            var xml = new StringWriter();
            new XmlSerializer(typeof(SerializableManagerConnection)).Serialize(xml, copy);
            Assert.Contains("<Username>admin</Username>", xml.ToString());
            Assert.DoesNotContain("secret", xml.ToString());
        }

        [Fact]
        public void SetupCallOriginatesTheCleanedNumberAndAnEmptyNumberNothing()
        {
            // Applied in this order, "+31 (20) 123-4567" first becomes "0 (20) 123-4567" by the
            // literal replace, then "0201234567" once the regex strips every non-digit; that is
            // the Exten checked below.
            app.SaveAccount(a => a.CleaningRows = new[]
            {
                new SettingsNumberCleaningRegex { Search = "+31", Replace = "0", IsRegex = false },
                new SettingsNumberCleaningRegex { Search = "[^0-9]", Replace = "", IsRegex = true },
            });
            int mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.SetupCall("+31 (20) 123-4567"));
            string originate = app.Ami.WaitForLine(mark, l => l.Contains(" Originate:"));
            // Channel and Context come from the account (own extension 201 over SIP, context
            // from-internal), not from the dialed number.
            Assert.Contains("Channel=SIP/201;", originate);
            Assert.Contains("Context=from-internal;", originate);
            Assert.Contains("Exten=0201234567;", originate);
            // Typing hangup ends the originated call, and the status check confirms the manager
            // saw it before the next step.
            app.Ami.Type("hangup 201");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));

            mark = app.Ami.Mark();
            // An empty number must return false and send no Originate; with no line to wait for,
            // the fixed sleep gives a stray action time to show up.
            Assert.False(Ui.Run(() => app.Manager.SetupCall("")));
            System.Threading.Thread.Sleep(500);
            Assert.DoesNotContain(app.Ami.LinesSince(mark), l => l.Contains(" Originate:"));
            // Resets the cleaning rows to none so later tests dial numbers unchanged.
            app.SaveAccount(a => a.CleaningRows = new SettingsNumberCleaningRegex[0]);
        }

        [Fact]
        public void CommandLineHangupOfANumberHangsUpTheCallPlacedForIt()
        {
            // The first start-up argument places a call to the number; the second, with the
            // hangup/ prefix, must find that call and hang it up.
            Ui.Run(() => app.Manager.StartupBRIRINEX(new ReadOnlyCollection<string>(new[] { "callto:0612345678" }), false));
            int mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.StartupBRIRINEX(new ReadOnlyCollection<string>(new[] { "callto:hangup/0612345678" }), false));
            // The hang-up looks the call up by reading the BririnexOriginated channel variable
            // with GetVar; on failure the message lists the lines from 30 before the mark for
            // diagnosis.
            Assert.True(app.Ami.WaitForLine(mark, l => l.Contains(" GetVar:") && l.Contains("BririnexOriginated")) != null, string.Join("\n", app.Ami.LinesSince(mark - 30)));
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.StartsWith("event Hangup:") && l.Contains("SIP/201-")));
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));
        }

        [Fact]
        public void HangupMatchesTheLinksNumberLiterallyAndFallsBackPastAVariableWithoutColon()
        {
            int mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.EndCall("+31201234567"));
            // The number goes into a channel regex literally, with the "+" escaped, so it matches
            // any channel whose name has the number right after a slash and before a dash.
            Assert.EndsWith("Channel=/^.*\\/\\+31201234567-.*$/", app.Ami.WaitForLine(mark, l => l.Contains(" Hangup:")));

            // The call is placed with BririnexOriginated set to a value without a colon; EndCall
            // with no number must still hang up the own channel SIP/201-.
            Ui.Run(() => app.Manager.SetupCall("0612345678", false, new Dictionary<string, string> { { "BririnexOriginated", "0612345678" } }));
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.InCall));
            mark = app.Ami.Mark();
            Ui.Run(() => app.Manager.EndCall());
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.StartsWith("event Hangup:") && l.Contains("SIP/201-")));
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));
        }

        [Fact]
        public void GetStatusFollowsTheOwnExtensionAndItsPresence()
        {
            // Typed events move extension 201 through ringing, in call and idle; presence away
            // must read as Busy and available as LoggedIn again.
            app.Ami.Type("ring 201 0612345678 Caller");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.Ringing));
            app.Ami.Type("answer 201");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.InCall));
            app.Ami.Type("hangup 201");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));
            app.Ami.Type("presence 201 away");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.Busy));
            app.Ami.Type("presence 201 available");
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));
        }
    }
}
