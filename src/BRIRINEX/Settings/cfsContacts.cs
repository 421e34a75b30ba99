using System;
using System.Windows.Forms;
using BRIRINEX.Events;
using BRIRINEX.My;
using BRIRINEX.My.Resources;

namespace BRIRINEX.Settings
{
    public partial class cfsContacts : UserControl, ISettings
    {
        /// <summary>
        /// Gets fired when a setting is changed.
        /// </summary>
        /// <seealso cref="BRIRINEX.Settings.cfsGeneral.SetChanged"/>
        public event SettingsChangedEventHandler? SettingsChanged;
        public event WarningDuringSaveEventHandler? WarningDuringSave;

        // Call flag to, for e.g., enable change detection
        // detection of changes in controls, also needed at load event
        private bool _changed;
        private bool _enableChangeDetection;

        public cfsContacts()
        {
            // Load runs after InitializeComponent, so every designer control exists by the time
            // the handlers in cfsContacts_Load touch them.
            Load += cfsContacts_Load;
            _changed = false;
            _enableChangeDetection = false;
            InitializeComponent();
        }

        // Uniqe key for this settingspage (e.g. used by searched within the BRIRINEX settings)
        public string Key
        {
            get
            {
                // Reading Handle creates the window handle if it does not exist yet, so the key is
                // unique among live controls but differs between runs.
                return this.Handle.ToString()!;
            }
        }

        // Displayed text within the menu items
        public string MenuDisplay
        {
            get
            {
                return "Contacts data";
            }
        }

        // Displayed text within the heading frame
        public string HeaderDisplay
        {
            get
            {
                return MenuDisplay;
            }
        }

        private void cfsContacts_Load(object sender, EventArgs e)
        {
            // LoadSettings runs before LoadEvents, so filling the controls from My.Settings raises
            // none of the change handlers below.
            LoadSettings();
            LoadTooltips();
            LoadCustomTexts();
            LoadEvents();
        }

        /// <summary>
        /// Adds all event handlers.
        /// </summary>
        private void LoadEvents()
        {
           
            this.cbDialAfterClick.CheckedChanged += new System.EventHandler(this.cbDialAfterClick_CheckedChanged);
            this.rbSuggestionsBelow.CheckedChanged += new System.EventHandler(this.rbSuggestionsBelow_CheckedChanged);
            this.rbSuggestionsAbove.CheckedChanged += new System.EventHandler(this.rbSuggestionsAbove_CheckedChanged);
            this.nudSuggestCount.ValueChanged += new System.EventHandler(this.nudSuggestCount_ValueChanged);
            this.llContactsImportSpecificationLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llContactsImportSpecificationLink_LinkClicked);
            this.btnContactsImportBrowse.Click += new EventHandler(this.btnContactsImportBrowse_Click);
            this.tbContactsImportURI.TextChanged += new EventHandler(this.tbContactsImportURI_TextChanged);
            this.cbImportContactsAtStartup.CheckedChanged += new EventHandler(this.cbImportContactsAtStartup_CheckedChanged);
            this.cbAllowMSOutlook.CheckedChanged += new EventHandler(this.cbAllowMSOutlook_CheckedChanged);
        }

        /// <summary>
        /// Sets custom texts which can not be done in the designer
        /// </summary>
        private void LoadCustomTexts()
        {
            // The product name is only known at runtime, so the designer caption is replaced here.
            grpContactDataImport.Text =  "Import of contacts data at startup of " + MyProject.Application.Info.ProductName;
            if (string.IsNullOrEmpty(global::BRIRINEX.My.Resources.Resources.URLContactFileSpecification))
            {
                // With no specification URL there is nothing to open, so the link is hidden
                // instead of left dead.
                llContactsImportSpecificationLink.Visible = false;
            }
        }

        /// <summary>
        /// Loads all tooltiptexts from Resources into the controls.<br></br>
        /// Labels don't need a tooltip because of autoEllipsis is set to true.
        /// </summary>
        private void LoadTooltips()
        {
            // One ToolTip instance serves all controls; each SetToolTip call only registers a text
            // for that control.
            var newToolTip = new ToolTip();
            newToolTip.SetToolTip(cbAllowMSOutlook, Resources.TTSettingsContactsOutlookIntegration);
            newToolTip.SetToolTip(cbImportContactsAtStartup, Resources.TTSettingsContactsContactImportToggle);
            newToolTip.SetToolTip(tbContactsImportURI, Resources.TTSettingsContactsContactImportLocation);
            newToolTip.SetToolTip(nudSuggestCount, Resources.TTSettingsContactsSuggestionsLimit);
            newToolTip.SetToolTip(cbDialAfterClick, Resources.TTSettingsContactsActionAfterChoosingNumber);
            newToolTip.SetToolTip(rbSuggestionsAbove, Resources.TTSettingsContactsSuggestionsAbove);
            newToolTip.SetToolTip(rbSuggestionsBelow, Resources.TTSettingsContactsSuggestionsBelow);
        }
        

        /// <summary>
        /// Loads the necessary setting values from My.Settings into the controls.
        /// </summary>
        public void LoadSettings()
        {
            cbAllowMSOutlook.Checked = MySettingsProperty.Settings.ContactsImportFromOutlook;
            cbImportContactsAtStartup.Checked = MySettingsProperty.Settings.ContactsImportURIenabled;
            tbContactsImportURI.Text = MySettingsProperty.Settings.ContactsImportURI;
            // The handler that keeps the location box editable only while import is ticked is not
            // attached yet, so the box is set here.
            tbContactsImportURI.Enabled = cbImportContactsAtStartup.Checked;
            // NumericUpDown.Value throws ArgumentOutOfRangeException when the stored count lies
            // outside Minimum and Maximum, which the designer leaves at 0 and 100.
            nudSuggestCount.Value = MySettingsProperty.Settings.SuggestItemCount;
            rbSuggestionsAbove.Checked = MySettingsProperty.Settings.PhonebookSuggestionsAbove;
            // Both radio buttons are set from the same flag, so exactly one ends up checked
            // whichever way the setting points.
            rbSuggestionsBelow.Checked = !MySettingsProperty.Settings.PhonebookSuggestionsAbove;
            cbDialAfterClick.Checked = MySettingsProperty.Settings.PhonebookDialOnClick;
            // Change detection is switched on only after all controls hold their stored values;
            // before this, SetChanged ignores every event.
            _enableChangeDetection = true;
        }
        
        /// <summary>
        /// Saves the control-values to My.Settings (in-memory only!).
        /// </summary>
        public void SaveSettings()
        {
            // An untouched page writes nothing back, so values edited elsewhere in My.Settings are
            // not overwritten by stale control values.
            if (_changed)
            {
                MySettingsProperty.Settings.ContactsImportFromOutlook = cbAllowMSOutlook.Checked;
                MySettingsProperty.Settings.ContactsImportURIenabled = cbImportContactsAtStartup.Checked;
                MySettingsProperty.Settings.ContactsImportURI = tbContactsImportURI.Text;
                // NumericUpDown.Value is a decimal; Convert.ToUInt16 rounds it, e.g. 12 becomes
                // 12, and any value within 0 to 100 fits in an unsigned 16-bit field.
                MySettingsProperty.Settings.SuggestItemCount = Convert.ToUInt16(nudSuggestCount.Value);
                MySettingsProperty.Settings.PhonebookSuggestionsAbove = rbSuggestionsAbove.Checked;
                MySettingsProperty.Settings.PhonebookDialOnClick = cbDialAfterClick.Checked;
            }
        }

        /// <summary>
        /// Gets whether settings have been changed recently bot not yet been saved.
        /// </summary>
        public bool Changed
        {
            get
            {
                return _changed;
            }
        }

        /// <summary>
        /// Sets change-indicators.
        /// </summary>
        /// <seealso cref="BRIRINEX.Settings.cfsGeneral.SaveSettings"/>
        private void SetChanged()
        {
            if (_enableChangeDetection)
            {
                _changed = true;
                // The handler is copied to a local so a subscriber removed between the null check
                // and the call cannot cause a NullReferenceException.
                var changed = SettingsChanged;
                if (changed is not null)
                {
                    // The page reports itself as changed on every edit; there is no path back to
                    // unchanged except a new instance.
                    changed(this, new SettingsChangedEventArgs(_changed, false));
                }
            }
        }

        private void cbImportContactsAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            // The location box is only editable while import at startup is ticked.
            tbContactsImportURI.Enabled = cbImportContactsAtStartup.Checked;
            SetChanged();
        }

        private void tbContactsImportURI_TextChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        private void cbAllowMSOutlook_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Opens a browser window with the URL given in the specification file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks>e.g. for displaying a help manual with file hyperlinks</remarks>
        private void llContactsImportSpecificationLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Checked again here because the resource may be empty even if the link is shown.
            if (!string.IsNullOrEmpty(Resources.URLContactFileSpecification))
            {
                // Process.Start hands the string to the shell, so a web address opens in the
                // default browser and a file path in its associated program.
                System.Diagnostics.Process.Start(Resources.URLContactFileSpecification);
            }
        }

        /// <summary>
        /// Displayed limit of dynamicly found suggestions on a phonebook search.
        /// </summary>
        private void nudSuggestCount_ValueChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// When this selected suggestions will be shown below the textbox<br></br>
        /// (...otherwise above).
        /// </summary>
        private void rbSuggestionsBelow_CheckedChanged(object sender, EventArgs e)
        {
            // Switching between the two radio buttons fires CheckedChanged on both, so SetChanged
            // runs twice; setting the flag is idempotent, but SettingsChanged is raised twice.
            SetChanged();
        }

        /// <summary>
        /// When this selected suggestions will be shown above the textbox<br></br>
        /// (...otherwise below).
        /// </summary>
        private void rbSuggestionsAbove_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged();
        }


        /// <summary>
        /// Only works if the user hasn't keyboard-focus to the textbox<br></br>
        /// (Doubleclick-Phone Autodial should do it in that case)
        /// </summary>
        private void cbDialAfterClick_CheckedChanged(object sender, EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Open a browse dialog to choose a local file
        /// </summary>
        private void btnContactsImportBrowse_Click(object sender, EventArgs e)
        {
            using var fileDialog = new OpenFileDialog();

            fileDialog.Filter = global::BRIRINEX.My.Resources.Resources.TTSettingsFileDialogFilter;
            // RestoreDirectory puts the working directory back after the dialog closes, so
            // relative paths used elsewhere still resolve as before.
            fileDialog.RestoreDirectory = true;
            fileDialog.Title = global::BRIRINEX.My.Resources.Resources.TTSettingsFileDialogTitle;
            fileDialog.Multiselect = false;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which marks the page as changed.
                tbContactsImportURI.Text = fileDialog.FileName;
                // Choosing a file implies the user wants it imported, so the toggle is ticked;
                // this also enables the text box through its CheckedChanged handler.
                cbImportContactsAtStartup.Checked = true;
            }
        }
    }
}
