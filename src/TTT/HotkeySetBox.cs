using System.ComponentModel;
using System.Windows.Forms;
using TTT.WindowsControls;

namespace TTT
{
    /// <summary>
    /// Edit box that records the key chord typed into it and shows it, e.g. "CTRL + ALT + X".
    /// Only a valid chord (HotkeyDefinition.isValid) is taken over and raises HotkeySet; while
    /// only modifiers are held they are shown, and releasing a key shows the kept chord again.
    /// </summary>
    public class HotkeySetBox : TextBox
    {
        public delegate void HotkeySetEventHandler(object sender, HotkeyDefinition hotkey);
        public event HotkeySetEventHandler HotkeySet;

        private HotkeyDefinition hotKeyDefinition;

        public HotkeySetBox(IContainer container)
        {
            container.Add(this);
        }

        public HotkeyDefinition HotKeyDefinition
        {
            get { return hotKeyDefinition; }
            set
            {
                hotKeyDefinition = value;
                Text = ChordText(value);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // The keys are recorded, not typed into the box.
            e.Handled = true;
            e.SuppressKeyPress = true;
            HotkeyDefinition hd = new HotkeyDefinition(e.KeyCode, e.Control, e.Alt, e.Shift);
            Text = ChordText(hd);
            if (hd.isValid)
            {
                hotKeyDefinition = hd;
                if (HotkeySet != null)
                    HotkeySet(this, hd);
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            Text = ChordText(hotKeyDefinition);
        }

        private static string ChordText(HotkeyDefinition hd)
        {
            if (hd == null)
                return "";
            string text = (hd.ModifierControl ? "CTRL + " : "") + (hd.ModifierAlt ? "ALT + " : "") + (hd.ModifierShift ? "SHIFT + " : "");
            return hd.isValid ? text + hd.key.ToString().ToUpper() : text;
        }
    }
}
