/*
 * Edits one SettingsAccount through a tabbed user control. LoadSettings copies the account's
 * fields, event-catcher entries, monitored extensions and number-cleaning rows into the controls,
 * and only then turns on change detection. After that, each edit handler calls SetChanged, which
 * copies the whole form back into the same account object through InternalSave and raises
 * SettingsChanged. SaveSettings later passes the account and the delete flag to
 * SettingsAccountWrapper.SaveAccount, but only if something changed. The Load handler fixes the
 * order: fill the controls, add tooltips, hook cursor tracking on the event textboxes, and attach
 * the change handlers last, so filling the form counts as no edit. Server and port edits start a
 * reachability check whose status event updates an icon, and link labels insert codes at the last
 * cursor position of an event textbox.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace BRIRINEX.Settings
{
    public partial class cfsAccount
    {
        /// <summary>
        /// Raised by SetChanged after each detected edit, carrying the changed flag and false.
        /// </summary>
        public event SettingsChangedEventHandler SettingsChanged;
        public event WarningDuringSaveEventHandler WarningDuringSave;

        public delegate void AccountDisplayChangedEventHandler(string key, string newDisplay);

        /// <summary>
        /// Raised from SetChanged when the first detected edit clears the account's IsNew flag.
        /// </summary>
        public delegate void AccountUsedEventHandler();
        public event AccountUsedEventHandler AccountUsed;

        /// <summary>
        /// Raised by the delete button, with the button as sender and the edited account in the
        /// arguments.
        /// </summary>
        public delegate void AccountDeletedEventHandler(object sender, BRIRINEX.Events.AccountDeletedEventArgs e);
        public event AccountDeletedEventHandler AccountDeleted;

        /// <summary>
        /// The one account object this page edits in place. InternalSave writes into it on every
        /// detected edit, so it holds the form's values before any SaveSettings call.
        /// </summary>
        private readonly SettingsAccount _account;
        public SettingsAccount SettingsAccount
        {
            get { return _account; }
        }
        public event AccountDisplayChangedEventHandler AccountDisplayChanged;

        /// <summary>
        /// True from a detected edit until SaveSettings has passed the account on.
        /// </summary>
        private bool _changed = false;
        /// <summary>
        /// Off until LoadSettings finishes, so values written while loading are not taken as user
        /// edits. Once on, nothing in this class turns it off again.
        /// </summary>
        private bool _enableChangeDetection = false;
        /// <summary>
        /// Set only by the delete button and handed to SaveAccount together with the account.
        /// </summary>
        private bool _deleted = false;

        /// <summary>
        /// The account ID as text, so ID 3 gives "3".
        /// </summary>
        public string Key
        {
            get { return _account.ID.ToString(); }
        }

        /// <summary>
        /// Shows "(new)" while the account is new and its Description afterwards. The first
        /// detected edit clears IsNew, so this switches as soon as the user changes anything.
        /// </summary>
        public string MenuDisplay
        {
            get
            {
                if (IsNew)
                {
                    return "(new)";
                }
                else
                {
                    return _account.Description;
                }
            }
        }

        /// <summary>
        /// Returns "Account" whichever way IsNew goes.
        /// </summary>
        public string HeaderDisplay
        {
            get
            {
                if (IsNew)
                {
                    return "Account";
                }
                else
                {
                    return "Account";
                }
            }
        }

        /// <summary>
        /// Reads the account's own flag. SetChanged sets it to false on the first detected edit.
        /// </summary>
        public bool IsNew
        {
            get { return _account.IsNew; }
        }

        public int ID
        {
            get { return _account.ID; }
        }

        /// <summary>
        /// Stores the account and builds the controls. Filling them and hooking handlers waits for
        /// the Load event, so the account must be given here, before Load runs.
        /// </summary>
        public cfsAccount(SettingsAccount account)
        {
            _account = account;

            InitializeComponent();

            // Insets the warning panel by 15 on each side. With the designer size of 420 by 355 it
            // becomes 390 by 325 at (15, 15). Because the panel was added to the control first, it
            // sits in front of the tab control when it is made visible.
            this.pnlNoMoreAccountsAllowed.Location = new Point(15, 15);
            this.pnlNoMoreAccountsAllowed.Size = new Size(this.Size.Width - 30, this.Size.Height - 30);

            Load += cfsAccount_Load;
        }
        #region "FORM FUNCTIONS"

        /// <summary>
        /// LoadSettings runs while no change handlers are attached yet, and LoadEvents attaches
        /// them last. As a result, filling the controls by code triggers no SetChanged.
        /// </summary>
        private void cfsAccount_Load(object sender, System.EventArgs e)
        {
            LoadSettings();
            LoadTooltips();
            LoadLastSelectionEvents();
            LoadEvents();
        }

        /// <summary>
        /// Connects the change, click and grid handlers. InitializeComponent assigns the fields
        /// directly and never goes through the _2 wrapper properties, so the handlers are connected
        /// here rather than at construction.
        /// </summary>
        private void LoadEvents()
        {
            this.btnClnNumDel.Click += btnClnNumDel_Click;
            this.btnClnNumSortBottom.Click += btnClnNumSortBottom_Click;
            this.btnClnNumSortDown.Click += btnClnNumSortDown_Click;
            this.btnClnNumSortTop.Click += btnClnNumSortTop_Click;
            this.btnClnNumSortUp.Click += btnClnNumSortUp_Click;
            this.btnClnNumTemplate.Click += btnClnNumTemplate_Click;
            this.btnDelete.Click += btnDelete_Click;
            this.btnECballoonIncomingCall.Click += btnECballoonIncomingCall_Click;
            this.btnECballoonOutgoingCall.Click += btnECballoonOutgoingCall_Click;
            this.btnECOnAnswer.Click += btnECOnAnswer_Click;
            this.btnECOnAsteriskConnected.Click += btnECOnAsteriskConnected_Click;
            this.btnECOnAsteriskLogoff.Click += btnECOnAsteriskLogoff_Click;
            this.btnECOnHangup.Click += btnECOnHangup_Click;
            this.btnECOnOutgoing.Click += btnECOnOutgoing_Click;
            this.btnECOnRing.Click += btnECOnRing_Click;
            this.btnECOnSessionLock.Click += btnECOnSessionLock_Click;
            this.btnECOnSessionUnlock.Click += btnECOnSessionUnlock_Click;
            this.btnMonExtSortBottom.Click += btnMonExtSortBottom_Click;
            this.btnMonExtSortDown.Click += btnMonExtSortDown_Click;
            this.btnMonExtSortTop.Click += btnMonExtSortTop_Click;
            this.btnMonExtSortUp.Click += btnMonExtSortUp_Click;
            this.Button1.Click += Button1_Click;
            // _cc is created by its field initializer, not through the cc setter, so this line is
            // what connects its Status event to cc_Status.
            this._cc.Status += cc_Status;
            this.DataGridView1.CellValueChanged += DataGridView1_CellValueChanged;
            this.DataGridView1.RowsRemoved += DataGridView1_RowsRemoved;
            this.DataGridView1.Sorted += DataGridView1_Sorted;
            this.DataGridView2.CellValueChanged += DataGridView2_CellValueChanged;
            this.DataGridView2.DataError += DataGridView2_DataError;
            this.DataGridView2.RowsRemoved += DataGridView2_RowsRemoved;
            this.DataGridView2.Sorted += DataGridView2_Sorted;
            this.DataGridView2.UserAddedRow += DataGridView2_UserAddedRow;
            this.ECballoonIncomingCallEnabled.CheckedChanged += ECballoonIncomingCallEnabled_CheckedChanged;
            this.ECballoonIncomingCallURI.TextChanged += ECballoonIncomingCallURI_TextChanged;
            this.ECballoonOutgoingCallEnabled.CheckedChanged += ECballoonOutgoingCallEnabled_CheckedChanged;
            this.ECballoonOutgoingCallURI.TextChanged += ECballoonOutgoingCallURI_TextChanged;
            this.ECOnAnswerEnabled.CheckedChanged += ECOnAnswerEnabled_CheckedChanged;
            this.ECOnAnswerURI.TextChanged += ECOnAnswerURI_TextChanged;
            this.ECOnAsteriskConnectedEnabled.CheckedChanged += ECOnAsteriskConnectedEnabled_CheckedChanged;
            this.ECOnAsteriskConnectedURI.TextChanged += ECOnAsteriskConnectedURI_TextChanged;
            this.ECOnAsteriskLogoffEnabled.CheckedChanged += ECOnAsteriskLogoffEnabled_CheckedChanged;
            this.ECOnAsteriskLogoffURI.TextChanged += ECOnAsteriskLogoffURI_TextChanged;
            this.ECOnHangupEnabled.CheckedChanged += ECOnHangupEnabled_CheckedChanged;
            this.ECOnHangupURI.TextChanged += ECOnHangupURI_TextChanged;
            // The initiated checkbox and textbox use the handlers named for outgoing; those
            // handlers act on the ECOnInitiated controls.
            this.ECOnInitiatedEnabled.CheckedChanged += ECOnOutgoingEnabled_CheckedChanged;
            this.ECOnInitiatedURI.TextChanged += ECOnOutgoingURI_TextChanged;
            this.ECOnRingEnabled.CheckedChanged += ECOnRingEnabled_CheckedChanged;
            this.ECOnRingURI.TextChanged += ECOnRingURI_TextChanged;
            this.ECOnSessionLock.TextChanged += ECOnSessionLock_TextChanged;
            this.ECOnSessionLockEnabled.CheckedChanged += ECOnSessionLockEnabled_CheckedChanged;
            this.ECOnSessionUnlock.TextChanged += ECOnSessionUnlock_TextChanged;
            this.ECOnSessionUnlockEnabled.CheckedChanged += ECOnSessionUnlockEnabled_CheckedChanged;
            this.LLAddCallerID.LinkClicked += LLAddCallerID_LinkClicked;
            this.LLAddCallerName.LinkClicked += LLAddCallerName_LinkClicked;
            this.LLAddOwnID.LinkClicked += LLAddOwnID_LinkClicked;
            this.LLAddOwnName.LinkClicked += LLAddOwnName_LinkClicked;
            this.nudPortNumber.KeyPress += nudPortNumber_KeyPress;
            this.nudPortNumber.ValueChanged += nudPortNumber_ValueChanged;
            this.tbContext.TextChanged += tbContext_TextChanged;
            this.tbDescription.KeyPress += tbDescription_KeyPress;
            this.tbDescription.TextChanged += tbDescription_TextChanged;
            this.tbExtension.TextChanged += tbExtension_TextChanged;
            this.tbPassword.TextChanged += tbPassword_TextChanged;
            this.tbServerName.TextChanged += tbServerName_TextChanged;
            this.tbUserName.TextChanged += tbUserName_TextChanged;
            // The channel textbox has no wrapper property, so its change hook is set only here.
            this.channelTextbox.TextChanged += tbChannel_TextChanged;

            // ALLSETTINGS is read from the resources as a boolean. Unless it parses as true, the
            // Extension, Monitoring and Events tabs are taken out of the tab control, leaving
            // Server and Dial Transform. Their controls still exist, so LoadSettings and
            // InternalSave still read and write their values.
            if (!bool.TryParse(My.Resources.Resources.ALLSETTINGS, out bool showAll) || !showAll)
            {
                TabControl1.Controls.Remove(tabMyExtension);
                TabControl1.Controls.Remove(tabMonitored);
                TabControl1.Controls.Remove(tabEventCatchers);
            }
        }

        /// <summary>
        /// One ToolTip serves every control on the page, with all texts taken from the resource
        /// file. Controls on tabs that LoadEvents later removes still get their tooltip.
        /// </summary>
        private void LoadTooltips()
        {
            ToolTip tt = new ToolTip();
            tt.SetToolTip(tbServerName, My.Resources.Resources.TTSettingsAccountServerName);
            tt.SetToolTip(nudPortNumber, My.Resources.Resources.TTSettingsAccountPortNumber);
            tt.SetToolTip(tbDescription, My.Resources.Resources.TTSettingsAccountDescription);
            tt.SetToolTip(tbUserName, My.Resources.Resources.TTSettingsAccountAsteriskUsername);
            tt.SetToolTip(tbPassword, My.Resources.Resources.TTSettingsAccountAsteriskPassword);
            tt.SetToolTip(tbExtension, My.Resources.Resources.TTSettingsAccountExtension);
            tt.SetToolTip(tbContext, My.Resources.Resources.TTSettingsAccountAsteriskContext);
            
            tt.SetToolTip(btnMonExtSortTop, My.Resources.Resources.TTSettingsAccountSortToTop);
            tt.SetToolTip(btnMonExtSortUp, My.Resources.Resources.TTSettingsAccountSortUp);
            tt.SetToolTip(btnMonExtSortDown, My.Resources.Resources.TTSettingsAccountSortDown);
            tt.SetToolTip(btnMonExtSortBottom, My.Resources.Resources.TTSettingsAccountSortToBottom);
            tt.SetToolTip(Button1, My.Resources.Resources.TTSettingsAccountMonitorRemove);
            tt.SetToolTip(DataGridView1, My.Resources.Resources.TTSettingsAccountMonitorGrid);

            tt.SetToolTip(ECballoonIncomingCallEnabled, My.Resources.Resources.TTSettingsAccountEventToggleIncommingBalloon);
            tt.SetToolTip(ECballoonOutgoingCallEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOutgoingBalloon);
            tt.SetToolTip(ECOnAsteriskConnectedEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnConnect);
            tt.SetToolTip(ECOnAsteriskLogoffEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnLogoff);
            tt.SetToolTip(ECOnRingEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnRing);
            tt.SetToolTip(ECOnAnswerEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnAnswer);
            tt.SetToolTip(ECOnHangupEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnHangup);
            tt.SetToolTip(ECOnInitiatedEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnInitiated);
            tt.SetToolTip(ECOnSessionLockEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnSessionLock);
            tt.SetToolTip(ECOnSessionUnlockEnabled, My.Resources.Resources.TTSettingsAccountEventToggleOnSessionUnlock);

            tt.SetToolTip(btnClnNumSortTop, My.Resources.Resources.TTSettingsAccountDialTransformSortToTop);
            tt.SetToolTip(btnClnNumSortUp, My.Resources.Resources.TTSettingsAccountDialTransformSortUp);
            tt.SetToolTip(btnClnNumSortDown, My.Resources.Resources.TTSettingsAccountDialTransformSortDown);
            tt.SetToolTip(btnClnNumSortBottom, My.Resources.Resources.TTSettingsAccountDialTransformSortToBottom);

            tt.SetToolTip(btnClnNumTemplate, My.Resources.Resources.TTSettingsAccountDialTransformLoadTemplate);
            tt.SetToolTip(btnClnNumDel, My.Resources.Resources.TTSettingsAccountDialTransformRemoveRow);

            tt.SetToolTip(btnDelete, My.Resources.Resources.TTSettingsAccountDeleteAccount);
        }

        /// <summary>
        /// Copies the account into the controls and, as its last step, enables change detection. A
        /// value set before that line does not mark the page changed, even if its handler is
        /// already attached.
        /// </summary>
        public void LoadSettings()
        {
            this.tbDescription.Text = _account.Description;
            // The description Tag records whether the user owns the description. It is true when
            // the account already has one, and any key press in the box sets it true. Once it is
            // true, extension edits no longer overwrite the description.
            this.tbDescription.Tag = !string.IsNullOrEmpty(_account.Description);
            this.tbExtension.Text = _account.Extension;
            this.tbServerName.Text = _account.Server;
            this.channelTextbox.Text = _account.Channel;
            // The port must lie in the spin box range of 1 to 65535, because NumericUpDown throws
            // when Value is set outside its Minimum and Maximum.
            this.nudPortNumber.Value = _account.Port;
            this.tbUserName.Text = _account.Username;
            this.tbPassword.Text = _account.Password;
            this.tbContext.Text = _account.Context;
            // A new account cannot be deleted until its first detected edit, when SetChanged
            // enables the button.
            this.btnDelete.Enabled = !_account.IsNew;

            // A null list leaves every event box in its designer state: empty, with each URI box
            // disabled.
            if (!Information.IsNothing(_account.EventCatchList))
            {
                foreach (UserAttachedEventDefinition item in _account.EventCatchList)
                {
                    // Each entry fills the URI box, its Enabled state and its checkbox for one
                    // event type. Enabled is set directly because the checkbox handlers only
                    // toggle it once change detection is on. A later entry of the same type
                    // overwrites an earlier one, and a type with no case is ignored.
                    switch (item.EventType)
                    {
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnBalloonClickOnRing:
                            this.ECballoonIncomingCallURI.Text = item.URI;
                            this.ECballoonIncomingCallURI.Enabled = item.Enabled;
                            this.ECballoonIncomingCallEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnBalloonClickOnOutgoingCall:
                            this.ECballoonOutgoingCallURI.Text = item.URI;
                            this.ECballoonOutgoingCallURI.Enabled = item.Enabled;
                            this.ECballoonOutgoingCallEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnRing:
                            this.ECOnRingURI.Text = item.URI;
                            this.ECOnRingURI.Enabled = item.Enabled;
                            this.ECOnRingEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnOriginated:
                            this.ECOnInitiatedURI.Text = item.URI;
                            this.ECOnInitiatedURI.Enabled = item.Enabled;
                            this.ECOnInitiatedEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnAnswered:
                            this.ECOnAnswerURI.Text = item.URI;
                            this.ECOnAnswerURI.Enabled = item.Enabled;
                            this.ECOnAnswerEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnHangup:
                            this.ECOnHangupURI.Text = item.URI;
                            this.ECOnHangupURI.Enabled = item.Enabled;
                            this.ECOnHangupEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnAccountConnected:
                            this.ECOnAsteriskConnectedURI.Text = item.URI;
                            this.ECOnAsteriskConnectedURI.Enabled = item.Enabled;
                            this.ECOnAsteriskConnectedEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnAccountLogoff:
                            this.ECOnAsteriskLogoffURI.Text = item.URI;
                            this.ECOnAsteriskLogoffURI.Enabled = item.Enabled;
                            this.ECOnAsteriskLogoffEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnSessionLock:
                            this.ECOnSessionLock.Text = item.URI;
                            this.ECOnSessionLock.Enabled = item.Enabled;
                            this.ECOnSessionLockEnabled.Checked = item.Enabled;
                            break;
                        case BRIRINEX.Enums.SettingsBRIRINEXEventType.OnSessionUnlock:
                            this.ECOnSessionUnlock.Text = item.URI;
                            this.ECOnSessionUnlock.Enabled = item.Enabled;
                            this.ECOnSessionUnlockEnabled.Checked = item.Enabled;
                            break;
                    }
                }
            }

            // Rows are appended to whatever the two grids already hold.
            SetMonitoringExtensions(_account.MonitoringExtensions);
            SetNumberCleanRows(_account.CleaningRows);
            // From here on, every attached handler reaches the body of SetChanged.
            _enableChangeDetection = true;
        }

        /// <summary>
        /// Copies every control back into the shared account object. It replaces the monitored
        /// extensions, cleaning rows and event list with fresh collections built from the grids and
        /// boxes. It runs on each detected edit, so the account follows the form after every
        /// change.
        /// </summary>
        private void InternalSave()
        {
            _account.Description = this.tbDescription.Text;
            _account.Extension = this.tbExtension.Text;
            _account.Server = this.tbServerName.Text;
            _account.Channel = this.channelTextbox.Text;
            // The spin box holds a whole decimal between 1 and 65535, so the conversion to int
            // cannot overflow.
            _account.Port = Convert.ToInt32(this.nudPortNumber.Value);
            _account.Username = this.tbUserName.Text;
            _account.Password = this.tbPassword.Text;
            _account.Context = this.tbContext.Text;
            _account.MonitoringExtensions = GetMonitoringExtensions();
            _account.CleaningRows = GetCleaningRows();
            _account.EventCatchList = GetEventCatchList();
        }

        /// <summary>
        /// Persists only when an edit has been detected since the last call, and passes the delete
        /// flag along with the account. Clearing _changed afterwards makes a second call without
        /// new edits do nothing.
        /// </summary>
        public void SaveSettings()
        {
            if (_changed)
            {
                SettingsAccountWrapper.SaveAccount(this._account, _deleted);
                _changed = false;
            }
        }

        /// <summary>
        /// Adds one grid row per non-null extension, name first and extension second, to match the
        /// column order. A null sequence adds nothing.
        /// </summary>
        private void SetMonitoringExtensions(IEnumerable<SettingsMonitoringExtension> extensions)
        {
            if (extensions != null)
            {
                foreach (SettingsMonitoringExtension me in extensions)
                {
                    if (me != null)
                        DataGridView1.Rows.Add(new object[] { me.Name, me.Extension});
                }
            }
        }

        /// <summary>
        /// Adds rows in two passes. The first adds every non-null entry that is not a
        /// SettingsNumberCleaningRegex, with its RegEx cell set to false. The second adds every
        /// SettingsNumberCleaningRegex with its own flag. So an array of a plain rule, a
        /// regex-class rule and another plain rule shows both plain rules first and the regex-class
        /// rule last.
        /// </summary>
        private void SetNumberCleanRows(SettingsNumberCleaning[] cleaningRows)
        {
            if (cleaningRows != null)
            {
                foreach (SettingsNumberCleaning ncr in cleaningRows)
                {
                    if (!(ncr is SettingsNumberCleaningRegex) && ncr != null)
                        DataGridView2.Rows.Add(new object[] { ncr.Search, ncr.Replace, false });
                }

                // The as cast also turns null entries into null, so they are skipped here.
                foreach (SettingsNumberCleaning item in cleaningRows)
                {
                    SettingsNumberCleaningRegex ncr = item as SettingsNumberCleaningRegex;
                    if (ncr != null)
                        DataGridView2.Rows.Add(new object[] { ncr.Search, ncr.Replace, ncr.IsRegex });
                }
            }
        }

        /// <summary>
        /// Sizes the array as the row count minus one, leaving out the grid's trailing new-row
        /// placeholder, and fills it in display order by skipping that row. With three entered rows
        /// the grid has four rows and the result has three. An empty cell becomes an empty string
        /// through Convert.ToString.
        /// </summary>
        private SettingsMonitoringExtension[] GetMonitoringExtensions()
        {
            SettingsMonitoringExtension[] myME = new SettingsMonitoringExtension[DataGridView1.Rows.Count - 1];
            int k = 0;
            foreach (DataGridViewRow row in DataGridView1.Rows)
            {
                if (!row.IsNewRow)
                {
                    myME[k] = new SettingsMonitoringExtension();
                    myME[k].Name = Convert.ToString(row.Cells["NameCol"].Value);
                    myME[k].Extension = Convert.ToString(row.Cells["Extension"].Value);
                    k++;
                }
            }

            return myME;
        }

        /// <summary>
        /// Reads the cleaning grid into SettingsNumberCleaningRegex objects in display order, which
        /// is the order the sort buttons arrange. Search and Replace come from columns 0 and 1 by
        /// index.
        /// </summary>
        private SettingsNumberCleaningRegex[] GetCleaningRows()
        {
            SettingsNumberCleaningRegex[] aNCR;

            // Returns null only for a grid with no rows at all. A grid holding just the
            // placeholder row gives an empty array.
            if (DataGridView2.Rows.Count <= 0)
            {
                aNCR = null;
            }
            else
            {
                // Sized as in GetMonitoringExtensions, leaving out the placeholder, so two entered
                // rows give an array of two.
                aNCR = new SettingsNumberCleaningRegex[DataGridView2.Rows.Count - 1];
                int k = 0;
                foreach (DataGridViewRow row in DataGridView2.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        aNCR[k] = new SettingsNumberCleaningRegex();
                        aNCR[k].Search = Convert.ToString(row.Cells[0].Value);
                        aNCR[k].Replace = Convert.ToString(row.Cells[1].Value);
                        // The RegEx cell may be null, or may hold a non-bool such as the empty
                        // string SwapRows writes for a moved empty cell. Both count as not a
                        // regex.
                        if (row.Cells[2].Value != null)
                        {
                            if (row.Cells[2].Value is bool)
                            {
                                aNCR[k].IsRegex = Convert.ToBoolean(row.Cells[2].Value);
                            }
                            else
                            {
                                aNCR[k].IsRegex = false;
                            }
                        }
                        else
                        {
                            aNCR[k].IsRegex = false;
                        }
                        k++;
                    }
                }
            }

            return aNCR;
        }

        /// <summary>
        /// True from the first detected edit until SaveSettings persists the account.
        /// </summary>
        public bool Changed
        {
            get { return _changed; }
        }

        #endregion

        #region "Events & Callbacks"

        /// <summary>
        /// The central edit hook that every handler calls. It does nothing until LoadSettings has
        /// enabled detection. After that, each call marks the page changed, copies the whole form
        /// into the account and raises SettingsChanged again, even if the page was already marked.
        /// </summary>
        private void SetChanged()
        {
            if (_enableChangeDetection)
            {
                _changed = true;

                // Because the setting has changed, save the new details to the account object
                InternalSave();

                if (IsNew)
                {
                    // Now that the details have changed, the account object has been changed into 
                    // a proper account. As such, we can now mark it as used, and allow deletion
                    // of the account.
                    _account.IsNew = false;
                    btnDelete.Enabled = true;

                    if (AccountUsed != null)
                        AccountUsed();
                }

                // The arguments carry _changed, which is always true at this point, and false as
                // the second value.
                if (SettingsChanged != null)
                    SettingsChanged(this, new BRIRINEX.Events.SettingsChangedEventArgs(_changed, false));
            }
        }

        private enum PanelAccountStatus
        {
            DefaultStatus,
            ShowReadOnly,
            NoMoreAccountsAllowed
        }
        private void SetSpecialStatus(PanelAccountStatus status)
        {
            if (status == PanelAccountStatus.ShowReadOnly)
            {
                throw new NotImplementedException("Readonly settings page not available yet");
            }
            else if (status == PanelAccountStatus.NoMoreAccountsAllowed)
            {
                this.TabControl1.Enabled = false;
                this.pnlNoMoreAccountsAllowed.Visible = true;
            }
            else
            {
                this.TabControl1.Enabled = true;
                this.pnlNoMoreAccountsAllowed.Visible = false;
            }
        }

        /// <summary>
        /// Any key press, even one that leaves the text unchanged, marks the description as the
        /// user's own. That stops tbExtension_TextChanged from copying into it.
        /// </summary>
        private void tbDescription_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            this.tbDescription.Tag = true;
        }

        private void tbDescription_TextChanged(object sender, System.EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// While the description is not the user's own, the extension is mirrored into it. For
        /// example, typing 2, 0 and 1 into the extension of a blank new account sets the
        /// description to "201". Each copy raises tbDescription_TextChanged, so SetChanged runs a
        /// second time, and a null Tag counts as not owned.
        /// </summary>
        private void tbExtension_TextChanged(System.Object sender, System.EventArgs e)
        {
            SetChanged();

            if (_enableChangeDetection)
            {
                if (Information.IsNothing(this.tbDescription.Tag) || !Convert.ToBoolean(this.tbDescription.Tag))
                {
                    this.tbDescription.Text = this.tbExtension.Text;
                }
            }
        }

        /// <summary>
        /// A server change starts a new reachability check against the current server text and
        /// port.
        /// </summary>
        private void tbServerName_TextChanged(object sender, System.EventArgs e)
        {
            SetChanged();

            if (_enableChangeDetection)
            {
                this.CheckConnection();
            }
        }

        /// <summary>
        /// Treats any key press as a port change. The page is marked changed and a check starts
        /// while the user types, before the spin box commits its new Value, and InternalSave stores
        /// Value as it stands at that moment.
        /// </summary>
        private void nudPortNumber_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            nudPortNumber_ValueChanged(sender, e);
        }

        /// <summary>
        /// Shared by ValueChanged and KeyPress; both lead to SetChanged and, once detection is on,
        /// a new reachability check.
        /// </summary>
        private void nudPortNumber_ValueChanged(object sender, System.EventArgs e)
        {
            SetChanged();

            if (_enableChangeDetection)
            {
                this.CheckConnection();
            }
        }

        /// <summary>
        /// Username, password, channel and context edits only mark a change; they start no
        /// connection check.
        /// </summary>
        private void tbUserName_TextChanged(object sender, System.EventArgs e)
        {
            SetChanged();
        }

        private void tbChannel_TextChanged(object sender, System.EventArgs e)
        {
            SetChanged();
        }

        private void tbPassword_TextChanged(object sender, System.EventArgs e)
        {
            SetChanged();
        }

        private void tbContext_TextChanged(object sender, System.EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Fires when code sets a cell too, as SwapRows and ReshuffleRows do. A move therefore
        /// reaches SetChanged from these events as well as once from the button handler.
        /// </summary>
        private void DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SetChanged();
        }

        private void DataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Mono removes and re-adds the trailing new-row placeholder when the page is added to
            // or taken from a window; a removal at the end of the grid is that, not an edit.
            if (e.RowIndex < DataGridView1.Rows.Count)
                SetChanged();
        }

        private void DataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            SetChanged();
        }

        private void DataGridView2_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // As for DataGridView1: the placeholder moving at the end of the grid is no edit.
            if (e.RowIndex < DataGridView2.Rows.Count)
                SetChanged();
        }

        /// <summary>
        /// Set by the delete button and never cleared in this class; SaveSettings passes it on.
        /// </summary>
        public bool IsDeleted
        {
            get { return _deleted; }
        }

        /// <summary>
        /// Flags the account as deleted, then goes through SetChanged so SaveSettings will write
        /// it, and finally hands the account to AccountDeleted listeners. The button stays disabled
        /// while the account is new.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            _deleted = true;
            SetChanged();

            if (this.AccountDeleted != null)
                this.AccountDeleted(sender, new BRIRINEX.Events.AccountDeletedEventArgs(this._account));
        }

        /// <summary>
        /// Moves the Status subscription when the checker is replaced. The field starts with its
        /// own instance, which LoadEvents hooks directly.
        /// </summary>
        private IPConnectionChecker cc
        {
            get
            {
                return _cc;
            }
            set
            {
                if (_cc != null)
                {
                    _cc.Status -= cc_Status;
                }
                _cc = value;
                if (_cc != null)
                {
                    _cc.Status += cc_Status;
                }
            }
        }

        /// <summary>
        /// A single checker is created with the control and reused for every check.
        /// </summary>
        private IPConnectionChecker _cc = new IPConnectionChecker();

        private void CheckConnection()
        {
            this.cc.Check(this.tbServerName.Text, Convert.ToInt32(this.nudPortNumber.Value), 500);
        }

        /// <summary>
        /// Has the same shape as ChangeConnectionState, so it can be handed to Control.Invoke.
        /// </summary>
        public delegate void SetIPConnectionCheckStatus(object sender, BRIRINEX.Enums.ConnectionCheckStatus e);
        /// <summary>
        /// The checker may report from another thread. In that case the call is marshalled to the
        /// UI thread with Invoke, which blocks the reporting thread until the icon is set. A report
        /// that arrives before the control has a window handle is dropped, since Invoke needs one.
        /// </summary>
        private void cc_Status(object sender, ConnectionCheckEventArgs e)
        {
            if (this.PictureBox1.InvokeRequired)
            {
                SetIPConnectionCheckStatus d = new SetIPConnectionCheckStatus(ChangeConnectionState);
                if (this.IsHandleCreated)
                {
                    this.Invoke(d, new object[] { null, e.Status });
                }
            }
            else
            {
                this.ChangeConnectionState(null, e.Status);
            }
        }
        /// <summary>
        /// Maps each status to an icon. Searching switches between two images on every report, and
        /// a status without a case leaves the icon unchanged.
        /// </summary>
        private void ChangeConnectionState(object sender, BRIRINEX.Enums.ConnectionCheckStatus e)
        {
            switch (e)
            {
                case BRIRINEX.Enums.ConnectionCheckStatus.Timeout:
                    this.PictureBox1.Image = My.Resources.Resources.ConnectionTestTimeout;
                    break;
                case BRIRINEX.Enums.ConnectionCheckStatus.Error:
                    this.PictureBox1.Image = My.Resources.Resources.ConnectionTestFailed;
                    break;
                case BRIRINEX.Enums.ConnectionCheckStatus.ConnectionAvailable:
                    this.PictureBox1.Image = My.Resources.Resources.ConnectionTestOK;
                    break;
                case BRIRINEX.Enums.ConnectionCheckStatus.Searching:
                    this.PictureBox1.Image = GetNextSearchImage();
                    break;
            }
        }

        /// <summary>
        /// Starts false, so successive Searching reports show ConnectionTestB, then A, then B
        /// again, and so on.
        /// </summary>
        private bool _searchImageAlternate;

        private Image GetNextSearchImage()
        {
            var tmp = _searchImageAlternate;
            _searchImageAlternate = !_searchImageAlternate;

            if (tmp)
            {
                return My.Resources.Resources.ConnectionTestA;
            }
            else
            {
                return My.Resources.Resources.ConnectionTestB;
            }
        }

        #region Eventcatchers

        /// <summary>
        /// Each event checkbox handler makes its URI box enabled to match the checkbox only once
        /// detection is on, then marks a change. During LoadSettings, the URI box's Enabled is set
        /// directly instead.
        /// </summary>
        private void ECballoonIncomingCallEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECballoonIncomingCallURI.Enabled = this.ECballoonIncomingCallEnabled.Checked;
            }

            SetChanged();
        }

        /// <summary>
        /// URI edits mark a change, whether typed or written by a browse button. An empty URI is
        /// later left out of GetEventCatchList.
        /// </summary>
        private void ECballoonIncomingCallURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Opens a file picker with the executable filter, passes its result and the current text
        /// to TTT.StringHelper.isEmpty, and writes the returned value into the box. If that changes
        /// the text, the box's TextChanged handler marks the edit.
        /// </summary>
        private void btnECballoonIncomingCall_Click(object sender, System.EventArgs e)
        {
            this.ECballoonIncomingCallURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECballoonIncomingCallURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the outgoing-call balloon box.
        /// </summary>
        private void ECballoonOutgoingCallEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECballoonOutgoingCallURI.Enabled = this.ECballoonOutgoingCallEnabled.Checked;
            }

            SetChanged();
        }

        private void ECballoonOutgoingCallURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the outgoing-call balloon box.
        /// </summary>
        private void btnECballoonOutgoingCall_Click(object sender, System.EventArgs e)
        {
            this.ECballoonOutgoingCallURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECballoonOutgoingCallURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the ring box.
        /// </summary>
        private void ECOnRingEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnRingURI.Enabled = this.ECOnRingEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnRingURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the ring box.
        /// </summary>
        private void btnECOnRing_Click(object sender, System.EventArgs e)
        {
            this.ECOnRingURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnRingURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the answered box.
        /// </summary>
        private void ECOnAnswerEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnAnswerURI.Enabled = this.ECOnAnswerEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnAnswerURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the answered box.
        /// </summary>
        private void btnECOnAnswer_Click(object sender, System.EventArgs e)
        {
            this.ECOnAnswerURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnAnswerURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the hangup box.
        /// </summary>
        private void ECOnHangupEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnHangupURI.Enabled = this.ECOnHangupEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnHangupURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the hangup box; that box's Tag disables the Own ID and Own Name
        /// links while it is the last box touched.
        /// </summary>
        private void btnECOnHangup_Click(object sender, System.EventArgs e)
        {
            this.ECOnHangupURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnHangupURI.Text);
        }

        /// <summary>
        /// Named for outgoing, but drives the initiated checkbox and box, which GetEventCatchList
        /// stores as OnOriginated.
        /// </summary>
        private void ECOnOutgoingEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnInitiatedURI.Enabled = this.ECOnInitiatedEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnOutgoingURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern, writing into the initiated box.
        /// </summary>
        private void btnECOnOutgoing_Click(object sender, System.EventArgs e)
        {
            this.ECOnInitiatedURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnInitiatedURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the account-connected box.
        /// </summary>
        private void ECOnAsteriskConnectedEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnAsteriskConnectedURI.Enabled = this.ECOnAsteriskConnectedEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnAsteriskConnectedURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the account-connected box.
        /// </summary>
        private void btnECOnAsteriskConnected_Click(object sender, System.EventArgs e)
        {
            this.ECOnAsteriskConnectedURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnAsteriskConnectedURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the account-logoff box.
        /// </summary>
        private void ECOnAsteriskLogoffEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnAsteriskLogoffURI.Enabled = this.ECOnAsteriskLogoffEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnAsteriskLogoffURI_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the account-logoff box.
        /// </summary>
        private void btnECOnAsteriskLogoff_Click(object sender, System.EventArgs e)
        {
            this.ECOnAsteriskLogoffURI.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnAsteriskLogoffURI.Text);
        }

        /// <summary>
        /// Same toggle pattern for the session-lock box.
        /// </summary>
        private void ECOnSessionLockEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnSessionLock.Enabled = this.ECOnSessionLockEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnSessionLock_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the session-lock box.
        /// </summary>
        private void btnECOnSessionLock_Click(object sender, System.EventArgs e)
        {
            this.ECOnSessionLock.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnSessionLock.Text);
        }

        /// <summary>
        /// Same toggle pattern for the session-unlock box.
        /// </summary>
        private void ECOnSessionUnlockEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_enableChangeDetection)
            {
                this.ECOnSessionUnlock.Enabled = this.ECOnSessionUnlockEnabled.Checked;
            }

            SetChanged();
        }

        private void ECOnSessionUnlock_TextChanged(object sender, System.EventArgs e)
        {

            SetChanged();
        }

        /// <summary>
        /// Same browse pattern for the session-unlock box.
        /// </summary>
        private void btnECOnSessionUnlock_Click(object sender, System.EventArgs e)
        {
            this.ECOnSessionUnlock.Text = TTT.StringHelper.isEmpty(TTT.IO.IO.BrowseForFile(EventCatcherExcutableSearchTitle, EventCatcherExcutableSearchFilter), this.ECOnSessionUnlock.Text);
        }

        /// <summary>
        /// Builds the event list in a fixed order, one entry per non-empty URI box, with the
        /// checkbox state as its enabled flag. A checked box with an empty URI gives no entry,
        /// while an unchecked box with a URI is kept as a disabled entry. Ten boxes give at most
        /// ten entries.
        /// </summary>
        private List<UserAttachedEventDefinition> GetEventCatchList()
        {
            List<UserAttachedEventDefinition> lstReturn = new List<UserAttachedEventDefinition>();

            if (!string.IsNullOrEmpty(this.ECballoonIncomingCallURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECballoonIncomingCallURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnBalloonClickOnRing, this.ECballoonIncomingCallEnabled.Checked));

            if (!string.IsNullOrEmpty(this.ECballoonOutgoingCallURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECballoonOutgoingCallURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnBalloonClickOnOutgoingCall, this.ECballoonOutgoingCallEnabled.Checked));

            if (!string.IsNullOrEmpty(this.ECOnRingURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnRingURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnRing, this.ECOnRingEnabled.Checked));
            
            if (!string.IsNullOrEmpty(this.ECOnInitiatedURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnInitiatedURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnOriginated, this.ECOnInitiatedEnabled.Checked));
            
            if (!string.IsNullOrEmpty(this.ECOnAnswerURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnAnswerURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnAnswered, this.ECOnAnswerEnabled.Checked));
            
            if (!string.IsNullOrEmpty(this.ECOnHangupURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnHangupURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnHangup, this.ECOnHangupEnabled.Checked));

            if (!string.IsNullOrEmpty(this.ECOnAsteriskConnectedURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnAsteriskConnectedURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnAccountConnected, this.ECOnAsteriskConnectedEnabled.Checked));
            
            if (!string.IsNullOrEmpty(this.ECOnAsteriskLogoffURI.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnAsteriskLogoffURI.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnAccountLogoff, this.ECOnAsteriskLogoffEnabled.Checked));

            if (!string.IsNullOrEmpty(this.ECOnSessionLock.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnSessionLock.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnSessionLock, this.ECOnSessionLockEnabled.Checked));
            
            if (!string.IsNullOrEmpty(this.ECOnSessionUnlock.Text))
                lstReturn.Add(new UserAttachedEventDefinition(this.ECOnSessionUnlock.Text, BRIRINEX.Enums.SettingsBRIRINEXEventType.OnSessionUnlock, this.ECOnSessionUnlockEnabled.Checked));
            
            return lstReturn;
        }
        #endregion

        #region "Watch cursor position for inserting insert codes into textboxes"

        /// <summary>
        /// Catches an event when the user selects (or clicks into) one of the event catcher textboxes. It updates the 
        /// member fields of the textbox object, cursor start and end positions. This will be used when the user want to add
        /// 'inserted codes' to the textbox in front of the cursor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void EventCatcherTextboxCursorChanged(object sender, System.EventArgs e)
        {
            // The cast assumes a TextBox sender, which holds because LoadLastSelectionEvents
            // attaches this handler only to textboxes.
            TextBox textboxObject = (TextBox)sender;

            // The hangup box disables the Own ID and Own Name links, and every other box enables
            // them again. The links therefore follow whichever URI box had the last key or mouse
            // event.
            if (Convert.ToString(textboxObject.Tag) == "onhangup")
            {
                LLAddOwnID.Enabled = false;
                LLAddOwnName.Enabled = false;
            }
            else
            {
                LLAddOwnID.Enabled = true;
                LLAddOwnName.Enabled = true;
            }

            UpdateLastCursorLocation(textboxObject);
        }
        /// <summary>
        /// This code updates/overwrites the last cursor location members
        /// </summary>
        /// <param name="textboxObject"></param>
        /// <remarks></remarks>
        private void UpdateLastCursorLocation(TextBox textboxObject)
        {
            // The end is start plus selection length, so with no selection both equal the caret
            // position. A caret after the fifth character stores 5 and 5.
            _lastSelectedTextBoxObject = textboxObject;
            _lastSelectedTextBoxCharLocStart = textboxObject.SelectionStart;
            _lastSelectedTextBoxCharLocEnd = textboxObject.SelectionStart + textboxObject.SelectionLength;
        }
        /// <summary>
        /// Attaches the cursor change events to all textboxes in the group boxes of the events tab page
        /// </summary>
        /// <remarks></remarks>
        private void LoadLastSelectionEvents()
        {
            // Walks only GroupBoxes placed directly on the Events tab, and only TextBoxes placed
            // directly in them: the ten URI boxes. The code panel at the top is a Panel and is
            // skipped. Key down, key up, mouse down and mouse up all refresh the stored cursor, so
            // both typing and clicking keep it current.
            foreach (object controlObject in tabEventCatchers.Controls)
            {
                if (controlObject is GroupBox)
                {
                    GroupBox groupBoxObject = (GroupBox)controlObject;

                    foreach (object innerControlObject in groupBoxObject.Controls)
                    {

                        if (innerControlObject is TextBox)
                        {
                            TextBox textboxObject = (TextBox)innerControlObject;
                            textboxObject.KeyDown += new KeyEventHandler(EventCatcherTextboxCursorChanged);
                            textboxObject.KeyUp += new KeyEventHandler(EventCatcherTextboxCursorChanged);
                            textboxObject.MouseDown += new MouseEventHandler(EventCatcherTextboxCursorChanged);
                            textboxObject.MouseUp += new MouseEventHandler(EventCatcherTextboxCursorChanged);
                        }
                    }
                }
            }
        }

        #endregion

        #region "Monitoring tabpage"

        /// <summary>
        /// The monitoring sort buttons move the selected row of DataGridView1 through SwapRows and
        /// then mark a change, whether or not a row actually moved.
        /// </summary>
        private void btnMonExtSortUp_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Up;
            SwapRows(sm, ref DataGridView1);
            SetChanged();
        }

        private void btnMonExtSortDown_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Down;
            SwapRows(sm, ref DataGridView1);
            SetChanged();
        }

        /// <summary>
        /// Sorting by a column header reorders the rows, and that order is what InternalSave
        /// stores, so it counts as a change.
        /// </summary>
        private void DataGridView1_Sorted(object sender, System.EventArgs e)
        {
            SetChanged();
        }

        private void btnMonExtSortTop_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Top;
            SwapRows(sm, ref DataGridView1);
            SetChanged();
        }

        private void btnMonExtSortBottom_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Bottom;
            SwapRows(sm, ref DataGridView1);
            SetChanged();
        }

        /// <summary>
        /// Moves the first selected row one step (Up, Down) or to an end (Top, Bottom) by copying
        /// cell values, not row objects. It then selects the row where the values landed.
        /// </summary>
        private void SwapRows(Mode range, ref DataGridView theDatagrid)
        {
            int selectedRow = -1;
            for (int i = 0; i < theDatagrid.Rows.Count; i++)
            {
                if (theDatagrid.Rows[i].Selected == true)
                {
                    selectedRow = i;
                    break;
                }
            }

            // Nothing happens when no row is selected or when the trailing new-row placeholder is
            // selected.
            if (selectedRow != -1 && selectedRow != theDatagrid.Rows.Count - 1)
            {
                // && binds before ||, so Down and Bottom need the row to sit above the last
                // entered row, and Up and Top need it below the first. With four entered rows plus
                // the placeholder, Rows.Count is 5, so row 3 cannot move down and row 0 cannot
                // move up.
                if ((range == Mode.Down || range == Mode.Bottom) && selectedRow < theDatagrid.Rows.Count - 2 || ((range == Mode.Up || range == Mode.Top)) && selectedRow > 0)
                {
                    // The buffer holds 5 cells, so this works for grids of up to five columns.
                    // Moved cells keep their values, so a checkbox cell keeps its bool, and null
                    // becomes an empty string.
                    object[] sTmp = new object[5];
                    for (int j = 0; j < theDatagrid.Columns.Count; j++)
                    {
                        if (theDatagrid.Rows[selectedRow].Cells[j].Value != null)
                        {
                            sTmp[j] = theDatagrid.Rows[selectedRow].Cells[j].Value;
                        }
                        else
                        {
                            sTmp[j] = string.Empty;
                        }
                    }

                    // Only Up and Down use this value; Top and Bottom compute their target in
                    // ReshuffleRows.
                    int rowToExchange = 0;

                    if (range == Mode.Down)
                    {
                        rowToExchange = selectedRow + 1;
                    }
                    else if (range == Mode.Up)
                    {
                        rowToExchange = selectedRow - 1;
                    }

                    if (range == Mode.Up || range == Mode.Down)
                    {
                        for (int k = 0; k < theDatagrid.Columns.Count; k++)
                        {
                            // Swapping writes each cell of the neighbour into the selected row,
                            // then the buffered values into the neighbour.
                            theDatagrid.Rows[selectedRow].Cells[k].Value = theDatagrid.Rows[rowToExchange].Cells[k].Value;
                            theDatagrid.Rows[rowToExchange].Cells[k].Value = sTmp[k];
                        }

                        // The moved values now sit in rowToExchange, so that row is the one
                        // selected.
                        ToSelect(rowToExchange, theDatagrid);
                    }
                    else if (range == Mode.Top || range == Mode.Bottom)
                    {
                        ReshuffleRows(sTmp, selectedRow, range, ref theDatagrid);
                    }
                }
            }
        }

        /// <summary>
        /// Top shifts every row above the selected one down by one and writes the buffer into row
        /// 0, so rows A, B, C with C selected become C, A, B. Bottom shifts the rows below it up by
        /// one and writes the buffer into the last entered row, so A, B, C plus the placeholder,
        /// with A selected, become B, C, A.
        /// </summary>
        private void ReshuffleRows(object[] sTmp, int selectedRow, Mode range, ref DataGridView theDatagrid)
        {
            if (range == Mode.Top)
            {
                int newRow = 0;
                if (selectedRow > newRow)
                {
                    for (int i = selectedRow; i >= 1; i--)
                    {
                        for (int j = 0; j < theDatagrid.Columns.Count; j++)
                        {
                            theDatagrid.Rows[i].Cells[j].Value = theDatagrid.Rows[i - 1].Cells[j].Value;
                        }
                    }

                    for (int j = 0; j < theDatagrid.Columns.Count; j++)
                    {
                        theDatagrid.Rows[newRow].Cells[j].Value = sTmp[j];
                    }

                    ToSelect(newRow, theDatagrid);
                }
            }
            else
            {
                // Rows.Count minus 2 is the last entered row, because the placeholder is always
                // the final row.
                int newRow = theDatagrid.Rows.Count - 2;
                if (selectedRow < newRow)
                {
                    for (int i = selectedRow; i < newRow; i++)
                    {
                        for (int j = 0; j < theDatagrid.Columns.Count; j++)
                        {
                            theDatagrid.Rows[i].Cells[j].Value = theDatagrid.Rows[i + 1].Cells[j].Value;
                        }
                    }

                    for (int j = 0; j < theDatagrid.Columns.Count; j++)
                    {
                        theDatagrid.Rows[newRow].Cells[j].Value = sTmp[j];
                    }

                    ToSelect(newRow, theDatagrid);
                }
            }
        }

        private void ToSelect(int newRow, DataGridView theDatagrid)
        {
            theDatagrid.Rows[newRow].Selected = true;
        }

        /// <summary>
        /// Removes the selected monitored rows except the placeholder. The change is marked through
        /// DataGridView1_RowsRemoved, not here.
        /// </summary>
        private void Button1_Click(System.Object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in DataGridView1.SelectedRows)
            {
                if (row.Index < DataGridView1.Rows.Count - 1)
                {
                    DataGridView1.Rows.RemoveAt(row.Index);
                }
            }
        }

        private void cboMonExtPopupSetting_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            SetChanged();
        }

        #endregion

        #region "Connection cleaning tabpage"

        /// <summary>
        /// The same four moves as the monitoring buttons, applied to the cleaning grid. Its three
        /// columns fit within SwapRows' five-cell buffer.
        /// </summary>
        private void btnClnNumSortTop_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Top;
            SwapRows(sm, ref DataGridView2);
            SetChanged();
        }

        private void btnClnNumSortUp_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Up;
            SwapRows(sm, ref DataGridView2);
            SetChanged();
        }

        private void btnClnNumSortDown_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Down;
            SwapRows(sm, ref DataGridView2);
            SetChanged();
        }

        private void btnClnNumSortBottom_Click(object sender, System.EventArgs e)
        {
            Mode sm = Mode.Bottom;
            SwapRows(sm, ref DataGridView2);
            SetChanged();
        }

        /// <summary>
        /// Works like Button1_Click, but for the cleaning grid; DataGridView2_RowsRemoved marks the
        /// change.
        /// </summary>
        private void btnClnNumDel_Click(System.Object sender, System.EventArgs e)
        {
            foreach (DataGridViewRow row in DataGridView2.SelectedRows)
            {
                if (row.Index < DataGridView2.Rows.Count - 1)
                {
                    DataGridView2.Rows.RemoveAt(row.Index);
                }
            }
        }

        /// <summary>
        /// A header sort of the cleaning grid changes the stored rule order, so it marks a change.
        /// </summary>
        private void DataGridView2_Sorted(System.Object sender, System.EventArgs e)
        {
            SetChanged();
        }

        /// <summary>
        /// Loads a fixed template of five plain search-and-replace rows. If any row besides the
        /// placeholder exists, the user is asked first: Yes clears the grid, No appends the
        /// template after the existing rows, and Cancel or closing the box leaves everything
        /// untouched.
        /// </summary>
        private void btnClnNumTemplate_Click(System.Object sender, System.EventArgs e)
        {
            if (DataGridView2.Rows.Count > 1)
            {
                MsgBoxResult result = Interaction.MsgBox("Do you wish to remove all current rows?" + "\r\n\r\n" + "Choose \"Yes\" to remove all rows and add the template (Advised)" + "\r\n" + "Choose \"No\" to append all rows and add the template rows", MsgBoxStyle.YesNoCancel | MsgBoxStyle.Question, "All current cleanup rows will be lost");

                switch (result)
                {
                    case MsgBoxResult.Yes:
                        {
                            DataGridView2.Rows.Clear();
                            break;
                        }

                    case MsgBoxResult.No:
                        {
                            break;
                        }

                    default:
                        {
                            return;
                        }
                }
            }

            // Each tuple is (IsRegex, Search, Replace), and all five are plain rows.
            List<Tuple<bool, string, string>> l2 = new List<Tuple<bool, string, string>>
        {
            new Tuple<bool, string, string>(false, " ", ""),
            new Tuple<bool, string, string>(false, "-", ""),
            new Tuple<bool, string, string>(false, "+972", "0"),
            new Tuple<bool, string, string>(false, "(", ""),
            new Tuple<bool, string, string>(false, ")", "")
        };

            // The template is stored as SettingsNumberCleaningRegex, so SetNumberCleanRows adds it
            // in its second pass with each row's own false flag.
            SettingsNumberCleaningRegex[] sncr = new SettingsNumberCleaningRegex[l2.Count];
            int k = 0;
            foreach (Tuple<bool, string, string> item in l2)
            {
                sncr[k] = new SettingsNumberCleaningRegex { IsRegex = item.Item1, Search = item.Item2, Replace = item.Item3 };
                k++;
            }

            if (sncr != null)
                SetNumberCleanRows(sncr);

            // Marks the change explicitly once the rows are added, whether or not the grid events
            // already did.
            SetChanged();
        }

        /// <summary>
        /// An empty handler keeps the grid from showing its default data-error dialog for a bad
        /// cell value.
        /// </summary>
        private void DataGridView2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Ignore data errors - it's the isRegEx based on what's been entered .. that's the only thing that can really go wrong.
        }

        /// <summary>
        /// In UserAddedRow the event's row is the fresh placeholder, so Index minus 1 is the row
        /// the user just started. Its RegEx cell is set to false so GetCleaningRows reads a bool
        /// there.
        /// </summary>
        private void DataGridView2_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Automatically set the isRegEx to False
            this.DataGridView2.Rows[e.Row.Index - 1].Cells[2].Value = false;
        }
        #endregion

        #region "Insert codes to eventcatchers"
        /// <summary>
        /// Insert the replacer code to the textbox. Show a message of instructions if the last selected textbox is null
        /// </summary>
        /// <param name="textBoxToChange"></param>
        /// <param name="replacerCode"></param>
        /// <param name="infoOnNoSelect"></param>
        /// <remarks></remarks>
        private void HandleInsertCodeClicked(TextBox textBoxToChange, string replacerCode, string infoOnNoSelect)
        {
            // There is no target until a URI box has had a key or mouse event. Until then, the
            // info text is shown with %%ReplacerCode%% replaced by the code.
            if (_lastSelectedTextBoxObject == null)
            {
                MessageBox.Show(infoOnNoSelect.Replace("%%ReplacerCode%%", replacerCode));
            }
            else
            {
                // A browse button may have put a shorter text into the box since its last cursor
                // event, so the stored positions are kept within the current text.
                _lastSelectedTextBoxCharLocEnd = Math.Min(_lastSelectedTextBoxCharLocEnd, _lastSelectedTextBoxObject.Text.Length);
                // Stored positions of 9 and 12 against a new 6-character text become 6 and 6, so
                // the code is appended at the end.
                _lastSelectedTextBoxCharLocStart = Math.Min(_lastSelectedTextBoxCharLocStart, _lastSelectedTextBoxCharLocEnd);
                // With text "abc def", start 4, end 7 and code "XY", the box becomes "abc XY". The
                // new selection covers XY from 4 to 6, and UpdateLastCursorLocation stores 4 and
                // 6, so a second click replaces that code.
                UpdateTextboxWithReplaceCode(ref _lastSelectedTextBoxObject, _lastSelectedTextBoxCharLocStart, _lastSelectedTextBoxCharLocEnd, replacerCode);
                _lastSelectedTextBoxObject.Focus();
                _lastSelectedTextBoxObject.SelectionStart = _lastSelectedTextBoxCharLocStart;
                _lastSelectedTextBoxObject.SelectionLength = replacerCode.Length;
                UpdateLastCursorLocation(_lastSelectedTextBoxObject);
            }
        }
        /// <summary>
        /// Regenerates the event textbox with a inserted event code
        /// </summary>
        /// <param name="textboxToChange"></param>
        /// <param name="startPos"></param>
        /// <param name="endPos"></param>
        /// <param name="replaceCode"></param>
        /// <remarks></remarks>
        private void UpdateTextboxWithReplaceCode(ref TextBox textboxToChange, int startPos, int endPos, string replaceCode)
        {
            // Start and end must lie within the current text, otherwise Substring throws. They
            // come from the last cursor event on this same box, kept within its current text.
            textboxToChange.Text = textboxToChange.Text.Substring(0, startPos) + replaceCode + _lastSelectedTextBoxObject.Text.Substring(endPos);
        }

        /// <summary>
        /// Each link inserts its resource code into the last touched URI box; the first argument is
        /// that same box.
        /// </summary>
        private void LLAddCallerID_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleInsertCodeClicked(_lastSelectedTextBoxObject, My.Resources.Resources.UserEventReplaceStringOA, My.Resources.Resources.UserEventInfoMessageOAReplace);
        }

        private void LLAddCallerName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleInsertCodeClicked(_lastSelectedTextBoxObject, My.Resources.Resources.UserEventReplaceStringOAName, My.Resources.Resources.UserEventInfoMessageOANameReplace);
        }

        /// <summary>
        /// Own ID and Own Name are disabled while the hangup box is the last one touched. A
        /// disabled link raises no LinkClicked, so these two cannot insert into that box.
        /// </summary>
        private void LLAddOwnID_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleInsertCodeClicked(_lastSelectedTextBoxObject, My.Resources.Resources.UserEventReplaceStringDA, My.Resources.Resources.UserEventInfoMessageDAReplace);
        }

        private void LLAddOwnName_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            HandleInsertCodeClicked(_lastSelectedTextBoxObject, My.Resources.Resources.UserEventReplaceStringDAName, My.Resources.Resources.UserEventInfoMessageDANameReplace);
        }

        #endregion

        #endregion

        #region "Enums"

        /// <summary>
        /// Move kinds for SwapRows: Up and Down swap with a neighbour, while Top and Bottom shift
        /// the rows in between through ReshuffleRows.
        /// </summary>
        public enum Mode
        {
            Top,
            Up,
            Down,
            Bottom
        }

        #endregion

        #region "Event catcher browse buttons click events"

        /// <summary>
        /// Title and filter for the browse dialog that all ten event browse buttons share.
        /// </summary>
        private const string EventCatcherExcutableSearchTitle = "Select file to be executed on selected event";
        /// <summary>
        /// Two filter entries in description|patterns form: executables with three extensions, and
        /// all files.
        /// </summary>
        private const string EventCatcherExcutableSearchFilter = "Executables (*.exe, *.com, *.bat)|*.exe;*.com;*.bat;|All files (*.*)|*.*";

        #endregion

        #region "Event catcher insert replace code implementation members"

        /// <summary>
        /// The virtual object of the textbox that lost the focus last
        /// </summary>
        /// <remarks></remarks>
        private TextBox _lastSelectedTextBoxObject = null;
        /// <summary>
        /// Character position in the last textbox where the cursor/selection STARTED
        /// </summary>
        /// <remarks></remarks>
        private int _lastSelectedTextBoxCharLocStart = -1;
        /// <summary>
        /// Character position in the last textbox where the cursor/selection ENDED
        /// </summary>
        /// <remarks></remarks>
        private int _lastSelectedTextBoxCharLocEnd = -1;

        #endregion
    }

}
