/*
 * Tests the settings-backed layer in three ways. An account saved through SettingsAccountWrapper
 * must come back after Save and Reload with its number-cleaning rows. Contacts must load an XML
 * file named by a file URI and filter it by part of a name. The generated resources must expose
 * SQL text and images. The tests put back the settings they change (Accounts to null, URI import
 * off), so later tests in the same process start from those values.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using BRIRINEX.My;
using BRIRINEX.Settings;
using Xunit;

namespace BRIRINEX.Tests
{
    public class MyLayerTests
    {
        [Fact]
        public void SavedAccountComesBackFromTheSettings()
        {
            // Reset is not used here: under Mono it does nothing before a setting has been read.
            MySettingsProperty.Settings.Accounts = null;
            // The ID 7 given here is the one GetAccountByID reads back later.
            var account = new SettingsAccount(7) { Server = "127.0.0.1", Port = 5039, Extension = "201", Description = "Desk", Username = "admin", Password = "secret" };
            account.CleaningRows = new[] { new SettingsNumberCleaningRegex { IsRegex = true, Search = "^\\+", Replace = "00" } };

            // Accounts was nulled just before, so this save must add the account rather than
            // replace one.
            Assert.Equal(SettingsAccountWrapper.AppliedActionType.Added, SettingsAccountWrapper.SaveAccount(account));
            // Saving and then reloading makes the later read come from the persisted settings, not
            // from the values still held in memory.
            MySettingsProperty.Settings.Save();
            MySettingsProperty.Settings.Reload();

            var stored = SettingsAccountWrapper.GetAccountByID(7);
            Assert.Equal(account, stored);
            var row = Assert.Single(SettingsAccountWrapper.GetCleaningRows(stored));
            // Each cleaning row comes back as a tuple of IsRegex, Search and Replace.
            Assert.Equal(Tuple.Create(true, "^\\+", "00"), row);
            MySettingsProperty.Settings.Accounts = null;
        }

        [Fact]
        public void ContactsFromAnXmlFileAreFoundByName()
        {
            // A GUID in the file name keeps repeated or parallel runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), "bririnex-contacts-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(file, "<Contacts><Contact><Name>Anna O'Neil</Name><Company>Harbour</Company><Numbers><NumberInfo><Number>0201</Number></NumberInfo></Numbers></Contact><Contact><Name>Bert</Name><Company>Mill</Company><Numbers><NumberInfo><Number>0202</Number></NumberInfo></Numbers></Contact></Contacts>");
            // Outlook import is turned off and URI import on, so the load reads this file.
            MySettingsProperty.Settings.ContactsImportFromOutlook = false;
            MySettingsProperty.Settings.ContactsImportURIenabled = true;
            MySettingsProperty.Settings.ContactsImportURI = new Uri(file).AbsoluteUri;

            var contacts = new Contacts();
            string loadError = null;
            contacts.LoadError += message => loadError = message;
            // The load finishes in the background. The loop polls until Status is Loaded, a
            // LoadError message arrives, or 20 seconds pass. If it times out, loadError stays null
            // and the asserts below fail instead.
            contacts.LoadContactsData();
            var watch = Stopwatch.StartNew();
            while (contacts.Status != Enums.ContactDatastoreState.Loaded && loadError == null && watch.Elapsed < TimeSpan.FromSeconds(20))
                Thread.Sleep(50);
            // The file and URI settings are cleaned up before the asserts, so a failing assert
            // does not leave them behind.
            File.Delete(file);
            MySettingsProperty.Settings.ContactsImportURIenabled = false;
            MySettingsProperty.Settings.ContactsImportURI = "";

            Assert.Null(loadError);
            Assert.Equal("Bert", ((DataRow)Assert.Single(contacts.GetContacts("Bert").Rows))["Name"]);
            // "O'Ne" is only part of "Anna O'Neil", so the filter must match inside names and
            // accept an apostrophe.
            Assert.Equal("Anna O'Neil", ((DataRow)Assert.Single(contacts.GetContacts("O'Ne").Rows))["Name"]);
        }

        [Fact]
        public void ResourcesGiveTextAndImages()
        {
            Assert.Contains("/*WHERE STATEMENT*/", My.Resources.Resources.SQL_SELECT_GetCallLog);
            // The icon is expected to be 16 pixels wide.
            Assert.Equal(16, My.Resources.Resources.ConnectionTestOK.Width);
        }
    }
}
