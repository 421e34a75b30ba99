/*
 * Checks three things: a key chord typed into the accessibility page's hotkey box survives a save
 * and a fresh load, up and down in an empty phone-book suggestion list select nothing, and
 * NumberInfo.GetJoinedString leaves no trailing separator. Each control is built and used inside
 * Ui.Run on the shared UI thread. The hotkey test builds a Keys value from the flags and feeds it
 * to the box's protected OnKeyDown through Ui.Raise. It then reads the values back through a
 * second page.
 */
using System.Windows.Forms;
using BRIRINEX.Settings;
using TTT.WindowsControls;
using Xunit;

namespace BRIRINEX.Tests
{
    public class HotkeyAndContactsTests
    {
        /// <summary>
        /// Controls.Find searches nested children too, and indexing [0] throws if no control is
        /// named hsbHotkey.
        /// </summary>
        private static TTT.HotkeySetBox HotkeyBox(cfsAccessibility page)
        {
            return (TTT.HotkeySetBox)page.Controls.Find("hsbHotkey", true)[0];
        }

        [Theory]
        [InlineData(Keys.X, true, true, false, "CTRL + ALT + X")]
        [InlineData(Keys.F9, false, false, true, "SHIFT + F9")]
        public void SavingTheAccessibilityPageStoresTheChordTypedIntoItsHotkeyBox(Keys key, bool ctrl, bool alt, bool shift, string shown)
        {
            // Controls belong on the one UI thread, as in the program.
            Ui.Run(() => TypeAndSave(key, ctrl, alt, shift, shown));
        }

        private static void TypeAndSave(Keys key, bool ctrl, bool alt, bool shift, string shown)
        {
            using (cfsAccessibility page = new cfsAccessibility())
            {
                // Creating the control raises Load, which loads the settings and wires the page.
                page.CreateControl();
                // Example: Keys.X with ctrl and alt set gives Keys.X | Keys.Control | Keys.Alt,
                // which the box shows as "CTRL + ALT + X". An unset flag ORs in Keys.None, which
                // is zero and changes nothing.
                Keys keyData = key | (ctrl ? Keys.Control : Keys.None) | (alt ? Keys.Alt : Keys.None) | (shift ? Keys.Shift : Keys.None);
                Ui.Raise(HotkeyBox(page), "OnKeyDown", new KeyEventArgs(keyData));
                // The text is checked before saving, so a failure here points at the box's display
                // rather than at storage.
                Assert.Equal(shown, HotkeyBox(page).Text);
                page.SaveSettings();
            }
            // A fresh page reads HotkeyKey, HotkeyCtrl, HotkeyAlt and HotkeyShift back.
            using (cfsAccessibility reloaded = new cfsAccessibility())
            {
                // The second page only gets LoadSettings, not CreateControl, so the stored chord
                // can reach its box through that call alone.
                reloaded.LoadSettings();
                HotkeyDefinition stored = HotkeyBox(reloaded).HotKeyDefinition;
                Assert.Equal(key, stored.key);
                Assert.Equal(ctrl, stored.ModifierControl);
                Assert.Equal(alt, stored.ModifierAlt);
                Assert.Equal(shift, stored.ModifierShift);
                Assert.Equal(shown, HotkeyBox(reloaded).Text);
            }
        }

        [Fact]
        public void UpAndDownInAnEmptySuggestionListSelectNothing()
        {
            Ui.Run(() =>
            {
                using (ucPhoneBook book = new ucPhoneBook())
                {
                    // The contact function returns an empty table for every filter, so
                    // DoSuggest("zz") leaves no rows for up and down to move over.
                    book.SetContactFunction(filter => new System.Data.DataTable());
                    book.DoSuggest("zz");
                    book.suggest_up();
                    book.suggest_down();
                    Assert.Null(book.GetSelectedValue());
                }
            });
        }

        [Fact]
        public void JoinedContactNumbersLoseTheTrailingSeparator()
        {
            NumberInfo[] numbers = { new NumberInfo("0301234", Enums.NumberType.Home), new NumberInfo("0171555", Enums.NumberType.Mobile) };
            Assert.Equal("0301234; 0171555", NumberInfo.GetJoinedString(numbers, "; "));
            // The one-argument form is used here, and an empty array must give an empty string.
            Assert.Equal("", NumberInfo.GetJoinedString(new NumberInfo[0]));
        }
    }
}
