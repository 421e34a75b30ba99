/*
 * Settings page control for the main window's position, its opacity when active and inactive,
 * always-on-top, and two horizontal positions, read from and written to the application settings.
 * On Load it fills the controls from settings, attaches tooltips and puts the product name into
 * the checkbox text. Only then does it subscribe the change handlers, so filling the controls
 * raises no change. Every handler calls SetChanged, which marks the page dirty and raises
 * SettingsChanged. SaveSettings writes the controls back only when that flag is set, while the
 * opacity sliders also push their value to the main form at once if it is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using BRIRINEX.Events;
using BRIRINEX.My;
using BRIRINEX.My.Resources;

namespace BRIRINEX.Settings
{
    public partial class cfsAppearance : UserControl, ISettings
    {
        /// <summary>
        /// Position to save for the main form: it starts as the form's current location and becomes
        /// Point.Empty after a reset.
        /// </summary>
        private Point _position;

        private bool _changed;

        /// <summary>
        /// Stays false until LoadSettings has copied the stored values into the controls, so
        /// SetChanged ignores anything raised before then.
        /// </summary>
        private bool _enableChangeDetection;

        public event SettingsChangedEventHandler SettingsChanged;

        public event WarningDuringSaveEventHandler WarningDuringSave;

        public cfsAppearance()
        {
            this.Load += new EventHandler(this.cfsAppearance_Load);
            _changed = false;
            _enableChangeDetection = false;
            InitializeComponent();
        }

        /// <summary>
        /// Reading Handle creates the window handle if it does not exist yet, and its numeric value
        /// as a string serves as the key.
        /// </summary>
        public string Key => Conversions.ToString((int)Handle);

        public string MenuDisplay => "General appearance settings";

        public string HeaderDisplay => MenuDisplay;

        private void cfsAppearance_Load(object sender, EventArgs e)
        {
            LoadSettings();
            LoadTooltips();
            // The checkbox text holds a {0} placeholder, so "Show {0} always on top if opened"
            // gets the product name in place of {0}.
            FormatControlStrings();
            // Subscribed after LoadSettings so that setting Checked and Value there does not reach
            // the handlers.
            LoadEvents();
        }

        private void LoadEvents()
        {
            btnResetPosition.Click += btnResetPosition_Click;
            trackOpacityFocus.Scroll += trackOpacity_Scroll;
            cbAlwaysOnTop.CheckedChanged += cbAlwaysOnTop_CheckedChanged;
            trackOpacityNonfocus.Scroll += trackOpacityNonfocus_Scroll;
            trackHorizontalPos.Scroll += trackHorizontalPos_Scroll;
            trackHorizontalPosMessages.Scroll += trackHorizontalPos_Scroll;
        }

        private void FormatControlStrings()
        {
            FormatControlText(cbAlwaysOnTop, Application.ProductName);
        }

        private void FormatControlText(Control control, params object[] args)
        {
            control.Text = string.Format(control.Text, args);
        }

        private void LoadTooltips()
        {
            var toolTip = new ToolTip();
            toolTip.SetToolTip(btnResetPosition, Resources.TTSettingsAppearanceResetPosition);
            toolTip.SetToolTip(cbAlwaysOnTop, Resources.TTSettingsAppearanceAlwaysOnTop);
            toolTip.SetToolTip(trackOpacityFocus, Resources.TTSettingsAppearanceOpacityWhenActive);
            toolTip.SetToolTip(trackOpacityNonfocus, Resources.TTSettingsAppearanceOpacityWhenInactive);
            toolTip.SetToolTip(trackHorizontalPos, Resources.TTSettingsAppearancePositionHorizontal);
            toolTip.SetToolTip(trackHorizontalPosMessages, Resources.TTSettingsAppearancePositionMessagesHorizontal);
        }

        public void LoadSettings()
        {
            _position = MyProject.Forms.FormBRIRINEX.Location;
            // Resetting is only offered when the main form sits somewhere other than its default
            // position.
            if (_position == MyProject.Forms.FormBRIRINEX.GetDefaultPosition())
            {
                btnResetPosition.Enabled = false;
            }
            else
            {
                btnResetPosition.Enabled = true;
            }

            trackOpacityFocus.Value = MySettingsProperty.Settings.OpacityFocus;
            trackOpacityNonfocus.Value = MySettingsProperty.Settings.OpacityNonFocus;
            cbAlwaysOnTop.Checked = MySettingsProperty.Settings.AlwaysOnTopIfOpened;
            trackHorizontalPos.Value = MySettingsProperty.Settings.HorizontalPopupsPosition;
            trackHorizontalPosMessages.Value = MySettingsProperty.Settings.HorizontalMessagesPosition;
            this._enableChangeDetection = true;
        }

        public void SaveSettings()
        {
            // Nothing is written unless a handler set _changed. The opacities are narrowed to
            // UInt16, which holds the sliders' 0–100 range.
            if (_changed)
            {
                MySettingsProperty.Settings.MainformPosition = _position;
                MySettingsProperty.Settings.OpacityFocus = Convert.ToUInt16(trackOpacityFocus.Value);
                MySettingsProperty.Settings.OpacityNonFocus = Convert.ToUInt16(trackOpacityNonfocus.Value);
                MySettingsProperty.Settings.AlwaysOnTopIfOpened = cbAlwaysOnTop.Checked;
                MySettingsProperty.Settings.HorizontalPopupsPosition = trackHorizontalPos.Value;
                MySettingsProperty.Settings.HorizontalMessagesPosition = trackHorizontalPosMessages.Value;
            }
        }

        public bool Changed => _changed;

        private void SetChanged()
        {
            if (_enableChangeDetection)
            {
                _changed = true;
                SettingsChangedEventHandler tempEventHandler = SettingsChanged;
                if (tempEventHandler != null)
                {
                    tempEventHandler(this, new SettingsChangedEventArgs(_changed, false));
                }
            }
        }

        private void btnResetPosition_Click(object sender, EventArgs e)
        {
            // The empty point reaches settings only on save; the form itself is not moved here.
            _position = Point.Empty;
            btnResetPosition.Enabled = false;
            SetChanged();
        }

        private void cbShowOnStart_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Applies the focused opacity to the main form at once as a preview while it is visible.
        /// Any exception from that is swallowed so scrolling keeps working, and the setting still
        /// counts as changed.
        /// </summary>
        private void trackOpacity_Scroll(object sender, EventArgs e)
        {
            SetChanged();
            try
            {
                if (MyProject.Forms.FormBRIRINEX.Visible)
                {
                    MyProject.Forms.FormBRIRINEX.OpacityOnFocus = Convert.ToUInt16(trackOpacityFocus.Value);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same live preview as the focused slider, applied to the inactive opacity.
        /// </summary>
        private void trackOpacityNonfocus_Scroll(object sender, EventArgs e)
        {
            SetChanged();
            try
            {
                if (MyProject.Forms.FormBRIRINEX.Visible)
                {
                    MyProject.Forms.FormBRIRINEX.OpacityOnNonFocus = Convert.ToUInt16(trackOpacityNonfocus.Value);
                }
            }
            catch (Exception)
            {
            }
        }

        private void cbAlwaysOnTop_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Shared by both horizontal position sliders; it only marks the page changed and gives no
        /// live preview.
        /// </summary>
        private void trackHorizontalPos_Scroll(object sender, EventArgs e)
        {
            SetChanged();
        }

    }
}
