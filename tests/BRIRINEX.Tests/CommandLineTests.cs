/*
 * Starts the built program as separate Mono processes, with HOME pointed at a throwaway folder
 * that holds a generated user.config, to check how a link on the command line is dialed and handed
 * on to an instance that is already running. WriteUserConfig has to run before Start so that the
 * account is in place when the process starts. The accessibility test toggles the page's boxes and
 * reads the outcome back through UrlAssociations and RegistryEdit. CommandLineAppTests instead
 * passes a tel: link to the shared running app through StartupBRIRINEX.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using BRIRINEX.Settings;
using TallaLor;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// The program started with a link on its command line, and the Accessibility page that
    /// registers the links and the autorun entry.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// The program's assembly is found through a type it defines. Its location, code base and
        /// company attribute feed both the config path and the mono command line.
        /// </summary>
        private static readonly Assembly Program = typeof(RegistryEdit).Assembly;

        /// <summary>
        /// Writes the account into the user.config that the program reads under this HOME. Mono keeps
        /// it in ~/.local/share/&lt;company&gt;/&lt;exe name&gt;_Url_&lt;SHA-1 of the exe's code base&gt;/.
        /// </summary>
        private static void WriteUserConfig(string home, SettingsAccount account)
        {
            // This is the SHA-1 of the UTF-8 code base as lowercase hex with two characters per
            // byte, so the 20 hash bytes give 40 characters.
            string hash = string.Concat(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(Program.EscapedCodeBase)).Select(b => b.ToString("x2")));
            string company = Program.GetCustomAttribute<AssemblyCompanyAttribute>().Company;
            string folder = Path.Combine(home, ".local", "share", company, Path.GetFileName(Program.Location) + "_Url_" + hash);
            Directory.CreateDirectory(folder);
            // The document declares the userSettings group and the BRIRINEX.My.MySettings section
            // with the framework's own types so that the configuration system can read it. It then
            // stores Accounts as Xml: an ArrayOfString holding the one serialized account.
            new XElement("configuration",
                new XElement("configSections", new XElement("sectionGroup", new XAttribute("name", "userSettings"), new XAttribute("type", typeof(UserSettingsGroup).AssemblyQualifiedName),
                    new XElement("section", new XAttribute("name", "BRIRINEX.My.MySettings"), new XAttribute("type", typeof(ClientSettingsSection).AssemblyQualifiedName)))),
                new XElement("userSettings", new XElement("BRIRINEX.My.MySettings",
                    new XElement("setting", new XAttribute("name", "Accounts"), new XAttribute("serializeAs", "Xml"),
                        new XElement("value", new XElement("ArrayOfString", new XElement("string", account.Serialize()))))))).Save(Path.Combine(folder, "user.config"));
        }

        private static Process Start(string home, string link)
        {
            // The assembly path is quoted so that spaces in it survive. The link follows as the
            // next argument.
            var info = new ProcessStartInfo("mono", "\"" + Program.Location + "\" " + link) { UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = home;
            // With XDG_DATA_HOME removed, the data folder is taken from HOME, which matches where
            // WriteUserConfig wrote the file.
            info.EnvironmentVariables.Remove("XDG_DATA_HOME");
            return Process.Start(info);
        }

        [Fact]
        public void AFirstStartDialsItsLinkAndASecondStartHandsItsHangupToTheFirst()
        {
            string home = Path.Combine(Path.GetTempPath(), "bririnex-cmdline-" + Guid.NewGuid().ToString("N"));
            using (var ami = new AmiServer())
            {
                // AutoConnectOnStartup is on by default.
                WriteUserConfig(home, new SettingsAccount(1) { Description = "Test", Server = "127.0.0.1", Port = ami.Port, Username = "admin", Password = "secret", Channel = "201", Extension = "201", Context = "from-internal", CleaningRows = new SettingsNumberCleaningRegex[0] });
                Process first = Start(home, "callto:0612345678");
                try
                {
                    // Sixty seconds leaves room for process startup and the auto-connect. The
                    // search starts at 0 because no other process uses this server. The ';' after
                    // the number stops a longer number from matching.
                    Assert.NotNull(ami.WaitForLine(0, l => l.Contains(" Originate:") && l.Contains("Exten=0612345678;"), 60000));
                    // The mark is taken after the originate, so the hang-up search only sees lines
                    // from the second start onward.
                    int mark = ami.Mark();
                    using (Process second = Start(home, "callto:hangup"))
                    {
                        // The second start has to exit on its own within 30 s. If it doesn't, it
                        // is killed so that it does not outlive the test, and the assertion then
                        // reports the failure.
                        bool ended = second.WaitForExit(30000);
                        if (!ended)
                            second.Kill();
                        Assert.True(ended, "the second start did not end after handing over its command line");
                    }
                    Assert.NotNull(ami.WaitForLine(mark, l => l.StartsWith("event Hangup:") && l.Contains("SIP/201-")));
                }
                finally
                {
                    // The first process is killed if still running and waited for, so that its
                    // HOME folder is deleted only after it is gone.
                    if (!first.HasExited)
                        first.Kill();
                    first.WaitForExit();
                    Directory.Delete(home, true);
                }
            }
        }

        [Fact]
        public void TheAccessibilityPageRegistersAndRemovesTheLinksAndTheAutorunEntry()
        {
            // The whole test runs in one Ui.Run because the page is a WinForms control and each
            // registry check depends on the save just before it.
            Ui.Run(() =>
            {
                // A callto: handler of this program from before tel: was registered: the box shows
                // it unregistered, so that saving it checked registers tel: as well.
                UrlAssociations.CallTo.Install(Program.Location, true);
                UrlAssociations.Tel.Remove(true);
                using (cfsAccessibility page = new cfsAccessibility())
                {
                    page.CreateControl();
                    // Unchecked because only callto: is present while tel: was removed. Checking
                    // the box and saving should then register both.
                    Assert.False(Box(page, "cbCalltoOnlyForMe").Checked);
                    Box(page, "cbCalltoOnlyForMe").Checked = true;
                    Box(page, "cbAutoStartup").Checked = true;
                    // SaveSettings applies the checked link box and autorun box to the registry.
                    page.SaveSettings();
                }
                // Under the test runner the page writes the runner's path, which IsSetByMe tells
                // apart from this program's as Different.
                Assert.Equal(RegistryState.Different, UrlAssociations.CallTo.IsSetByMe(true));
                Assert.Equal(RegistryState.Different, UrlAssociations.Tel.IsSetByMe(true));
                Assert.Equal(RegistryState.Checked, RegistryEdit.AutoRun_IsSetByMe());

                // The handlers as the program itself writes them.
                UrlAssociations.CallTo.Install(Program.Location, true);
                UrlAssociations.Tel.Install(Program.Location, true);
                using (cfsAccessibility page = new cfsAccessibility())
                {
                    page.CreateControl();
                    // With both handlers written from the program's own path, the link box now
                    // shows checked. Autorun is still set from the first half.
                    Assert.True(Box(page, "cbCalltoOnlyForMe").Checked);
                    Assert.Equal(CheckState.Checked, Box(page, "cbAutoStartup").CheckState);
                    Box(page, "cbCalltoOnlyForMe").Checked = false;
                    Box(page, "cbAutoStartup").Checked = false;
                    page.SaveSettings();
                }
                // Unchecking and saving removes both handlers outright, so IsSet reports false
                // rather than a different path.
                Assert.False(UrlAssociations.CallTo.IsSet(true));
                Assert.False(UrlAssociations.Tel.IsSet(true));
                // The test ends with no link handlers and no autorun entry left by it.
                Assert.Equal(RegistryState.Unchecked, RegistryEdit.AutoRun_IsSetByMe());
            });
        }

        private static CheckBox Box(cfsAccessibility page, string name)
        {
            // The search includes nested controls and takes the first match. A missing name throws
            // on the [0] index.
            return (CheckBox)page.Controls.Find(name, true)[0];
        }
    }

    [Collection("App")]
    public class CommandLineAppTests
    {
        private readonly AppFixture app;

        public CommandLineAppTests(AppFixture app)
        {
            this.app = app;
        }

        [Fact]
        public void ATelLinkToTheRunningProgramDialsItsNumber()
        {
            int mark = app.Ami.Mark();
            // The argument list holds just the tel: link, as a command line would.
            Ui.Run(() => app.Manager.StartupBRIRINEX(new ReadOnlyCollection<string>(new[] { "tel:0687654321" }), false));
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" Originate:") && l.Contains("Exten=0687654321;")));
            app.Ami.Type("hangup 201");
            // Waiting for LoggedIn after the hang-up leaves the shared app idle for the next test
            // in the collection.
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));
        }
    }
}
