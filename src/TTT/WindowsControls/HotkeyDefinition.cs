using System.Windows.Forms;

namespace TTT.WindowsControls
{
    /// <summary>
    /// A key plus the modifiers pressed with it.
    /// </summary>
    public class HotkeyDefinition
    {
        public Keys key;
        public bool ModifierControl;
        public bool ModifierAlt;
        public bool ModifierShift;

        public HotkeyDefinition(Keys key, bool ctrl, bool alt, bool shift)
        {
            this.key = key;
            this.ModifierControl = ctrl;
            this.ModifierAlt = alt;
            this.ModifierShift = shift;
        }

        /// <summary>
        /// Valid means at least one modifier and a key that is not itself a modifier key.
        /// </summary>
        public bool isValid
        {
            get
            {
                switch (key)
                {
                    case Keys.None:
                    case Keys.ControlKey:
                    case Keys.LControlKey:
                    case Keys.RControlKey:
                    case Keys.Menu:
                    case Keys.LMenu:
                    case Keys.RMenu:
                    case Keys.ShiftKey:
                    case Keys.LShiftKey:
                    case Keys.RShiftKey:
                    case Keys.LWin:
                    case Keys.RWin:
                        return false;
                }
                return ModifierControl || ModifierAlt || ModifierShift;
            }
        }
    }
}
