/*
 * Drives the shared running app in the "App" collection. The tests feed a contacts XML file to the
 * dial bar's suggestion list and the tray menu's dial box, walk the settings window and save or
 * delete accounts there, run IPConnectionChecker against real sockets, and check the file logger
 * and the debug console. Dialing is confirmed from the fake AMI server's lines after a Mark, and
 * calls are ended by typing "hangup 201". Tests that switch contact import on reload the contacts
 * at their end with the import switched off. Temp gives each caller a fresh folder so that files
 * from different tests never meet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BRIRINEX.My;
using BRIRINEX.Settings;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// Contact suggestions in the dial bar, the settings window, the connection checker and the
    /// loggers, through the running program.
    /// </summary>
    [Collection("App")]
    public class DialBarAndSettingsTests
    {
        private readonly AppFixture app;

        public DialBarAndSettingsTests(AppFixture app)
        {
            this.app = app;
            // An earlier test in the collection, such as one that saves an account, may have left
            // the manager disconnected, so the constructor reconnects only when needed.
            if (!Ui.Run(() => app.Manager.IsConnected()))
            {
                Ui.Run(() => app.Manager.Connect());
            }
        }

        private static string Temp(string name)
        {
            // Only the folder is created; the returned file path is not.
            // AContactsUriThatDoesNotExist relies on that to get a path that is sure to be
            // missing.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        [Fact]
        public void TypedTextSuggestsContactsFromTheXmlFileEnterTakesTheNumberAndAClickDialsIt()
        {
            string file = Temp("contacts.xml");
            // Ann is matched by name and Bob by company ("bolt"), which makes it possible to tell
            // the two kinds of match apart.
            File.WriteAllText(file, "<Contacts>"
                + "<Contact><Name>Ann Lee</Name><Company>Acme</Company><Numbers><NumberInfo><Number>0301234</Number><Type>Mobile</Type></NumberInfo></Numbers><Keywords>friend</Keywords></Contact>"
                + "<Contact><Name>Bob Marsh</Name><Company>Bolt</Company><Numbers><NumberInfo><Number>0407777</Number><Type>Business</Type></NumberInfo></Numbers><Keywords /></Contact>"
                + "</Contacts>");
            var contacts = (Contacts)Ui.Field(app.Manager, "_managerContacts");
            var book = (ucPhoneBook)Ui.Field(app.Form, "phoneBook");
            TextBox box = app.Form.tbPhoneNumber;
            Ui.Run(() =>
            {
                // Dial on click is switched on here so that the click below dials as well as
                // filling the box.
                MySettingsProperty.Settings.ContactsImportURIenabled = true;
                MySettingsProperty.Settings.ContactsImportURI = file;
                MySettingsProperty.Settings.PhonebookDialOnClick = true;
                app.Manager.TestReloadContacts();
            });
            // The reload completes asynchronously, so the test waits for Loaded before typing.
            Assert.True(Ui.WaitUntil(() => contacts.Status == Enums.ContactDatastoreState.Loaded));

            Ui.Run(() => box.Text = "ann");
            Assert.True(Ui.Run(() => book.Visible));
            // Lowercase "ann" matches only "Ann Lee". Each suggestion is read as its text plus its
            // third column, here "Ann Lee 0301234".
            Assert.Equal(new[] { "Ann Lee 0301234" }, Ui.Run(() => book.lvSuggest.Items.Cast<ListViewItem>().Select(i => i.Text + " " + i.SubItems[2].Text).ToArray()));
            // Down moves to the first suggestion. Return then puts its number into the box and
            // hides the list.
            Ui.Run(() => { Ui.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Down)); Ui.Raise(box, "OnKeyDown", new KeyEventArgs(Keys.Return)); });
            Assert.Equal("0301234", Ui.Run(() => box.Text));
            Assert.False(Ui.Run(() => book.Visible));

            Ui.Run(() => box.Text = "bolt");
            int mark = app.Ami.Mark();
            Ui.Run(() =>
            {
                ListViewItem item = book.lvSuggest.Items[0];
                // The click point is 2 px inside the first item's bounds, so it lands on the Bob
                // Marsh suggestion.
                Ui.Raise(book.lvSuggest, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, item.Bounds.X + 2, item.Bounds.Y + 2, 0));
            });
            // The ';' after the number in Exten keeps a longer dialed number from passing.
            Assert.Contains("Exten=0407777;", app.Ami.WaitForLine(mark, l => l.Contains(" Originate:")));
            Assert.Equal("0407777", Ui.Run(() => box.Text));
            app.Ami.Type("hangup 201");

            Ui.Run(() =>
            {
                // The contact settings are restored and the contacts reloaded so that later tests
                // see no imported contacts.
                MySettingsProperty.Settings.ContactsImportURIenabled = false;
                MySettingsProperty.Settings.ContactsImportURI = "";
                MySettingsProperty.Settings.PhonebookDialOnClick = false;
                box.Clear();
                app.Manager.TestReloadContacts();
            });
            Assert.True(Ui.WaitUntil(() => contacts.Status == Enums.ContactDatastoreState.Loaded));
        }

        [Fact]
        public void EnterInTheMenusDialBoxDialsItsNumberOnce()
        {
            var menu = (ContextMenuStrip)Ui.Field(app.Form, "cmIconMenuStrip");
            var dialBox = (ToolStripTextBox)Ui.Field(app.Form, "cbDialToolStripTextBox");
            int mark = app.Ami.Mark();
            Ui.Run(() =>
            {
                menu.Show(app.Form, 0, 0);
                dialBox.Text = "0612349999";
                dialBox.Select();
                dialBox.Focus();
                // This builds a key-down message for Enter aimed at the inner text box's handle.
                // PreProcessMessage feeds it through the same path that keyboard input takes.
                Message enter = Message.Create(dialBox.TextBox.Handle, 0x100, (IntPtr)Keys.Enter, IntPtr.Zero);
                dialBox.TextBox.PreProcessMessage(ref enter);
            });
            Assert.Contains("Exten=0612349999;", app.Ami.WaitForLine(mark, l => l.Contains(" Originate:")));
            // The pause gives a second Originate time to appear, so that Assert.Single can catch a
            // double dial.
            System.Threading.Thread.Sleep(500);
            Assert.Single(app.Ami.LinesSince(mark), l => l.Contains(" Originate:"));
            app.Ami.Type("hangup 201");
            // Waiting for LoggedIn ends the test with no call up.
            Assert.True(Ui.WaitUntil(() => app.Manager.GetStatus() == Enums.ApplicationStatus.LoggedIn));
        }

        [Fact]
        public void AContactsUriThatDoesNotExistShowsItsMessageInAnErrorBalloon()
        {
            string file = Temp("missing.xml");
            var contacts = (Contacts)Ui.Field(app.Manager, "_managerContacts");
            var messaging = (FormMessaging)Ui.Field(app.Manager, "_mFormMessaging");
            Ui.Run(() =>
            {
                MySettingsProperty.Settings.ContactsImportURIenabled = true;
                MySettingsProperty.Settings.ContactsImportURI = file;
                app.Manager.TestReloadContacts();
            });
            // The balloon text has to start with the fixed prefix, the file path and ';'. The wait
            // accepts any information message in the panel that matches.
            Assert.True(Ui.WaitUntil(() => messaging.pnlInfoMessages.Controls.OfType<InformationMessage>().Any(m => m.lblMessage.Text.StartsWith("Error while loading contacts from specified URI. (Unable to load file " + file + ";"))));

            Ui.Run(() =>
            {
                MySettingsProperty.Settings.ContactsImportURIenabled = false;
                MySettingsProperty.Settings.ContactsImportURI = "";
                app.Manager.TestReloadContacts();
            });
            Assert.True(Ui.WaitUntil(() => contacts.Status == Enums.ContactDatastoreState.Loaded));
        }

        [Fact]
        public void TheSettingsWindowListsEveryPageAndEachNodeShowsItsPanel()
        {
            Ui.Run(() => app.Manager.ShowSettings());
            var form = (FormConfiguration)Ui.Field(app.Manager, "_formConfiguration");
            TreeNode[] nodes = Ui.Run(() => form.settingsMenu.Nodes.Cast<TreeNode>().ToArray());
            // The order of the six top-level nodes is part of what is checked.
            Assert.Equal(new[] { "Accessibility & Integration", "Account", "General appearance settings", "Behavior", "Contacts data", "Experimental features" }, nodes.Select(n => n.Text));
            foreach (TreeNode node in nodes)
            {
                Ui.Run(() => form.settingsMenu.SelectedNode = node);
                Control[] shown = Ui.Run(() => form.pnlSettings.Controls.Cast<Control>().Where(c => c.Visible).ToArray());
                // Exactly one panel is visible per node, and its HeaderDisplay has to match the
                // header label.
                Assert.Single(shown);
                Assert.Equal(((ISettings)shown[0]).HeaderDisplay, Ui.Run(() => form.lblConfigHeader.Text));
            }
            Ui.Run(() => form.btnCancel.PerformClick());
            // Cancel disposes the form, not just hides it.
            Assert.True(Ui.Run(() => form.IsDisposed));
        }

        [Fact]
        public void SavingAnEditedAccountInTheSettingsWindowStoresItWithItsGridsAndReconnects()
        {
            // Two cleaning rules go in: "+31"→"0" as plain text first, then "[^0-9]"→"" as a
            // regex. The sort below reverses their order.
            app.SaveAccount(a => a.CleaningRows = new[]
            {
                new SettingsNumberCleaningRegex { Search = "+31", Replace = "0", IsRegex = false },
                new SettingsNumberCleaningRegex { Search = "[^0-9]", Replace = "", IsRegex = true },
            });
            Ui.Run(() => app.Manager.ShowSettings());
            var form = (FormConfiguration)Ui.Field(app.Manager, "_formConfiguration");
            int mark = app.Ami.Mark();
            Ui.Run(() =>
            {
                cfsAccount page = form.pnlSettings.Controls.OfType<cfsAccount>().Single();
                page.tbDescription.Text = "Desk phone";
                // The RegEx rule is moved to the top with a sort button and keeps its flag.
                page.DataGridView2.ClearSelection();
                // Row 1 is the regex rule. After "sort to top" it should come first and still be
                // flagged as a regex.
                page.DataGridView2.Rows[1].Selected = true;
                Ui.Raise(page.btnClnNumSortTop, "OnClick", EventArgs.Empty);
                form.btnSaveClose.PerformClick();
            });
            SettingsAccount stored = Ui.Run(() => SettingsAccountWrapper.GetDefaultCalloutAccount());
            Assert.Equal("Desk phone", stored.Description);
            // The stored order is [^0-9] then +31, and the flags follow their rows: true then
            // false.
            Assert.Equal(new[] { "[^0-9]", "+31" }, stored.CleaningRows.Select(r => r.Search));
            Assert.Equal(new[] { true, false }, stored.CleaningRows.Select(r => r.IsRegex));
            // A Logoff followed by a Login after the mark shows that the save reconnected the
            // manager.
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" Logoff")));
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" Login")));
            Assert.True(Ui.WaitUntil(() => app.Manager.IsConnected()));

            // The reinit flag is cleared and the cleaning rows emptied, so later tests start from
            // the plain account.
            Ui.Run(() => MySettingsProperty.Settings.SettingsChangeRequiresReinit = false);
            app.SaveAccount(a => a.CleaningRows = new SettingsNumberCleaningRegex[0]);
        }

        [Fact]
        public void DeletingAnAccountOnTheAccountPageRemovesItFromTheSettings()
        {
            // The window shows the default callout account's page, so the second account is made the default.
            Ui.Run(() =>
            {
                // The second account points at the same fake server with extension 202.
                SettingsAccountWrapper.SaveAccount(new SettingsAccount(2) { Description = "Second", Server = "127.0.0.1", Port = app.Ami.Port, Username = "admin", Password = "secret", Channel = "202", Extension = "202", Context = "from-internal" });
                MySettingsProperty.Settings.DefaultCalloutAccount = 2;
                app.Manager.ShowSettings();
            });
            var form = (FormConfiguration)Ui.Field(app.Manager, "_formConfiguration");
            int mark = app.Ami.Mark();
            Ui.Run(() =>
            {
                form.pnlSettings.Controls.OfType<cfsAccount>().Single().btnDelete.PerformClick();
                form.btnSaveClose.PerformClick();
            });
            // Account 2 is gone, and the default callout lookup now gives the 201 account.
            Assert.Null(Ui.Run(() => SettingsAccountWrapper.GetAccountByID(2)));
            Assert.Equal("201", Ui.Run(() => SettingsAccountWrapper.GetDefaultCalloutAccount().Extension));
            // The Login line after the mark shows that the manager reconnected after the delete.
            Assert.NotNull(app.Ami.WaitForLine(mark, l => l.Contains(" Login")));
            Assert.True(Ui.WaitUntil(() => app.Manager.IsConnected()));
            Ui.Run(() => MySettingsProperty.Settings.SettingsChangeRequiresReinit = false);
        }

        [Fact]
        public void AStoredEntryThatCannotBeReadOrHasNoServerIsPassedOverWhenAccountsAreSavedFoundAndDeleted()
        {
            // This account has no server set, only a port.
            var noServer = new SettingsAccount(3) { Port = app.Ami.Port };
            var results = Ui.Run(() =>
            {
                // An unparseable entry and the server-less account are put ahead of the real
                // account, so each lookup has to pass over them to reach ID 1.
                MySettingsProperty.Settings.Accounts.Insert(0, "not an account");
                MySettingsProperty.Settings.Accounts.Insert(1, noServer.Serialize());
                try
                {
                    // Three results are taken in one pass: saving the real account, finding it by
                    // host and port, and saving the server-less one with the second argument true.
                    // The expected values are Changed, 1 and Removed.
                    return Tuple.Create(SettingsAccountWrapper.SaveAccount(app.Account), SettingsAccountWrapper.GetAccountByConnection("127.0.0.1", app.Ami.Port)?.ID, SettingsAccountWrapper.SaveAccount(noServer, true));
                }
                finally
                {
                    // Both inserted entries are removed by value even when a call above throws.
                    MySettingsProperty.Settings.Accounts.Remove("not an account");
                    MySettingsProperty.Settings.Accounts.Remove(noServer.Serialize());
                }
            });
            Assert.Equal(Tuple.Create(SettingsAccountWrapper.AppliedActionType.Changed, (int?)1, SettingsAccountWrapper.AppliedActionType.Removed), results);
            // Only account 1 is listed afterwards.
            Assert.Equal(new[] { 1 }, Ui.Run(() => SettingsAccountWrapper.GetAccounts().Select(a => a.ID).ToArray()));
        }

        [Fact]
        public void AnInsertCodeLinkAfterTheEventBoxGotAShorterPathAddsTheCodeAtItsEnd()
        {
            Ui.Run(() => app.Manager.ShowSettings());
            var form = (FormConfiguration)Ui.Field(app.Manager, "_formConfiguration");
            cfsAccount page = Ui.Run(() => form.pnlSettings.Controls.OfType<cfsAccount>().Single());
            string text = Ui.Run(() =>
            {
                try
                {
                    page.ECOnRingURI.Text = "/usr/local/bin/ring-handler";
                    // The caret is put at 27, the end of "/usr/local/bin/ring-handler". The
                    // mouse-up is raised while the caret sits there.
                    page.ECOnRingURI.SelectionStart = page.ECOnRingURI.Text.Length;
                    Ui.Raise(page.ECOnRingURI, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // As the browse button does.
                    page.ECOnRingURI.Text = "/bin/ring";
                    // OnLinkClicked is protected, so it is invoked by reflection to act like a
                    // click on the link.
                    typeof(LinkLabel).GetMethod("OnLinkClicked", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(page.LLAddCallerID, new object[] { new LinkLabelLinkClickedEventArgs(page.LLAddCallerID.Links[0]) });
                    return page.ECOnRingURI.Text;
                }
                finally
                {
                    // Cancel discards the edited text so the account is not saved.
                    form.btnCancel.PerformClick();
                }
            });
            // The code lands after "/bin/ring", at position 9, even though the caret was last at
            // 27, past the new end.
            Assert.Equal("/bin/ring%%OA%%", text);
        }

        [Fact]
        public void TheConnectionCheckerSearchesWhileAConnectWaitsAndTellsAnAnsweringPortFromAClosedOne()
        {
            var seen = new List<Enums.ConnectionCheckStatus>();
            // The lock guards the list, because the Status handler and the waits both touch it.
            Func<Enums.ConnectionCheckStatus, bool> saw = s => { lock (seen) return seen.Contains(s); };
            IPConnectionChecker checker = Ui.Run(() => new IPConnectionChecker());
            checker.Status += (sender, e) => { lock (seen) seen.Add(e.Status); };

            Ui.Run(() => checker.Check("127.0.0.1", app.Ami.Port));
            // A port that answers is reported as ConnectionAvailable.
            Assert.True(Ui.WaitUntil(() => saw(Enums.ConnectionCheckStatus.ConnectionAvailable)));

            // Linux keeps one unaccepted connection for a backlog of 0; with that place taken, the
            // next connect waits until the listener stops and the port is closed.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start(0);
            using (var queued = new TcpClient())
            {
                queued.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                // The list is cleared so that the ConnectionAvailable seen for the first port
                // cannot satisfy the checks on the second.
                lock (seen) seen.Clear();
                Ui.Run(() => checker.Check("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port, 50));
                // Searching must show up while the connect is still waiting in the full backlog.
                Assert.True(Ui.WaitUntil(() => saw(Enums.ConnectionCheckStatus.Searching)));
                listener.Stop();
                Assert.True(Ui.WaitUntil(() => saw(Enums.ConnectionCheckStatus.Timeout)));
                // Once the listener stops, the waiting connect ends in Timeout and never in
                // ConnectionAvailable.
                Assert.False(saw(Enums.ConnectionCheckStatus.ConnectionAvailable));
            }
        }

        [Fact]
        public void TheFileLoggerAppendsEachEntryToTheDaysFileInTheLogFolder()
        {
            // The folder comes from a fresh Temp call and is empty, so exactly one .log file
            // should appear in it.
            string folder = Path.GetDirectoryName(Temp("x"));
            Ui.Run(() => MySettingsProperty.Settings.LogFileLocation = folder);
            var logger = new BRIRINEXFileLogger();
            logger.WriteEntry("Initializing LogSystem");
            logger.WriteEntry("Hotkey", "invalid", System.Diagnostics.EventLogEntryType.Warning, 7);
            // The location is reset before the file is read, so later tests don't log into this
            // folder.
            Ui.Run(() => MySettingsProperty.Settings.LogFileLocation = "");

            string[] lines = File.ReadAllLines(Directory.GetFiles(folder, "*.log").Single());
            Assert.Equal(2, lines.Length);
            Assert.Contains(": Initializing LogSystem", lines[0]);
            // A titled entry is written as "[title] text (errorlevel: "level", ID: id)". The
            // untitled first entry only has to contain ": " and its text.
            Assert.Equal("[Hotkey] invalid (errorlevel: \"Warning\", ID: 7)", lines[1]);
        }

        [Fact]
        public void TheDebugConsoleShowsTheLinesOfTheOnScreenLogger()
        {
            var onScreen = (BRIRINEXLogManager)Ui.Field(app.Manager, "_onScreenDebugger");
            // The probe line is written before the console opens. The check below shows that it
            // holds earlier lines as well as this one.
            Ui.Run(() => onScreen.WriteEntry("probe line"));
            Ui.Run(() => app.Manager.ShowDebug());
            var console = (FormDebugConsole)Ui.Field(app.Manager, "formHistoryDebug");
            // The console should open visible, with the Debug tab selected.
            Assert.True(Ui.Run(() => console.Visible && console.tcTabs.SelectedTab == console.tpDebug));
            string text = Ui.Run(() => console.rtbDebugBox.Text);
            Assert.Contains("Initializing LogSystem", text);
            Assert.Contains(": probe line", text);
            Ui.Run(() => console.Close());
        }

        [Fact]
        public void TheDebugConsoleHidesOnTheUsersCloseAndLetsAnApplicationExitThrough()
        {
            Ui.Run(() => app.Manager.ShowDebug());
            var console = (FormDebugConsole)Ui.Field(app.Manager, "formHistoryDebug");
            var byUser = new FormClosingEventArgs(CloseReason.UserClosing, false);
            var byExit = new FormClosingEventArgs(CloseReason.ApplicationExitCall, false);
            // Both closes are raised with Cancel false. Only the user's close should be turned
            // into a cancel.
            Ui.Run(() => Ui.Raise(console, "OnFormClosing", byUser));
            Ui.Run(() => Ui.Raise(console, "OnFormClosing", byExit));
            Assert.True(byUser.Cancel);
            Assert.False(byExit.Cancel);
        }
    }
}
