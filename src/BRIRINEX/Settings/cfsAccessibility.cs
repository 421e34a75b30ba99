/*
 * Provides a settings page for the hotkey, startup behaviour, the Internet Explorer context menu
 * and the callto:/tel: link handlers, and exposes it through ISettings. On load it copies the
 * stored settings and the current registry state into the controls, and only then attaches change
 * handlers, so the initial values do not mark the page as changed. Every handler funnels into
 * SetChanged, which keeps the _changed and _changeRequiresUAC flags and raises SettingsChanged.
 * SaveSettings writes the controls back to application settings and the registry only when a
 * change was flagged. Registry failures for the IE menu and callto links are reported through
 * WarningDuringSave instead of propagating.
 */
using System;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using System.IO;
using TTT.IO;
using TTT.WindowsControls;
using BRIRINEX.Exceptions;
using BRIRINEX.My;
using TallaLor;

namespace BRIRINEX.Settings
{
    partial class cfsAccessibility : ISettings
    {
		
		#region Interface-Implementation ISettings

        public event SettingsChangedEventHandler SettingsChanged;
        public event WarningDuringSaveEventHandler WarningDuringSave;

		/// <summary>
		/// Raised with true when the hotkey box gains focus and with false when it loses focus, so
		/// a subscriber can tell whether the user is currently entering a hotkey.
		/// </summary>
		public delegate void AccessibilityChangingHotkeyEventHandler(object sender, bool arg);
		public event AccessibilityChangingHotkeyEventHandler AccessibilityChangingHotkey;
		
		/// <summary>
		/// Uses the window handle as text, which is distinct for each live control; reading Handle
		/// creates the window handle if it does not exist yet.
		/// </summary>
		public string Key {
			get { return Conversions.ToString((int)this.Handle); }
		}
		
		public string MenuDisplay {
			get { return "Accessibility & Integration"; }
		}
		public string HeaderDisplay {
			get { return MenuDisplay; }
		}
		
		/// <summary>
		/// The order matters: LoadSettings fills the controls before LoadEvents attaches handlers,
		/// and FormatControlStrings replaces the {0} placeholders in the designer texts once.
		/// </summary>
		private void cfsAccessibility_Load(object sender, EventArgs e)
		{
			LoadSettings();
			
			LoadTooltips();
			
			FormatControlStrings();
			
			LoadEvents();
		}
		
		private void LoadEvents(){
			#region " Events "
			this.cbShowOnStart.CheckedChanged += cbShowOnStart_CheckedChanged;
			this.cbIntegrateIE.CheckedChanged += cbIntegrateIE_CheckedChanged;
			this.lblCurrentlyRegisteredCallto.Click += lblCurrentlyRegisteredCallto_Click;
			this.radioDirectDialAfterhotkey.CheckedChanged += radioDirectDialAfterhotkey_CheckedChanged;
			this.radioShowADATfirst.CheckedChanged += radioShowADATfirst_CheckedChanged;
			this.cbAutoStartup.CheckedChanged += cbAutoStartup_CheckedChanged;
			this.btnClearCallto.Click += btnClearCallto_Click;
			this.hsbHotkey.HotkeySet += hsbHotkey_HotkeySet;
			this.hsbHotkey.Leave += hsbHotkey_Leave;
			this.hsbHotkey.Enter += hsbHotkey_Enter;
			this.cbCalltoForAllUsers.CheckedChanged += cbCalltoForAllUsers_CheckedChanged;
			this.cbCalltoOnlyForMe.CheckedChanged += cbCalltoOnlyForMe_CheckedChanged;
			#endregion " Events "
			bool AllSettings = false;
			// TryParse leaves the value false when the resource text is not a boolean, so for
			// example "True" shows everything while "yes" or an empty resource hides the callto
			// group and the IE checkbox.
			bool.TryParse(My.Resources.Resources.ALLSETTINGS, out AllSettings);
			if (AllSettings == false){
				this.GroupBox2.Hide();
				this.cbIntegrateIE.Hide();
			}
		}
		
		
		
		
		
		#region " Rebranding "
		
		private void FormatControlStrings()
		{
			FormatControlText(this.gbHotkey,Application.ProductName);
			FormatControlText(this.radioShowADATfirst,Application.ProductName);
			FormatControlText(this.cbAutoStartup,Application.ProductName);
			FormatControlText(this.cbShowOnStart,Application.ProductName);
			
		}
		
		/// <summary>
		/// string.Format fills {0} in the existing text, for example "Show {0} first" with the
		/// product name; a text without placeholders comes back unchanged.
		/// </summary>
		private void FormatControlText(Control control, params object[] args)
		{
			control.Text = string.Format(control.Text,args);
		}
		
		private void LoadTooltips()
		{
			// A single ToolTip instance serves every control on the page; the texts come from the
			// application resources.
			ToolTip TT = new ToolTip();
			
			TT.SetToolTip(hsbHotkey, My.Resources.Resources.TTSettingsHotkeyChoose);
			TT.SetToolTip(radioDirectDialAfterhotkey, My.Resources.Resources.TTSettingsHotkeyAutoRedirect);
			TT.SetToolTip(radioShowADATfirst, My.Resources.Resources.TTSettingsHotkeyNoAutoRedirect);
			
			TT.SetToolTip(cbAutoStartup, My.Resources.Resources.TTSettingsStartOnWindowsStart);
			TT.SetToolTip(cbShowOnStart, My.Resources.Resources.TTSettingsStartMaximized);
            TT.SetToolTip(cbIntegrateIE, My.Resources.Resources.TTSettingsIntegrateInInternetExplorer);
			
			TT.SetToolTip(lblCurrentlyRegisteredCallto, My.Resources.Resources.TTSettingsCalltoCurrentSituation);
			TT.SetToolTip(cbCalltoOnlyForMe, My.Resources.Resources.TTSettingsCalltoSetOnlyForCurrentUSer);
			TT.SetToolTip(cbCalltoForAllUsers, My.Resources.Resources.TTSettingsCalltoSetForAllUsers);

		}
		
		#endregion " Rebranding "
		#endregion " Interface-Implementation ISettings "
		
		#region "Changeflag, needed for Interface-Implementation of ISettings"
		/// <summary>
		/// True once any control changed after loading and until SaveSettings completes; Changed
		/// exposes it read-only.
		/// </summary>
		private bool _changed;
		/// <summary>
		/// Reports whether the latest flagged change needs administrator rights; it is passed along
		/// in SettingsChangedEventArgs.
		/// </summary>
		private bool _changeRequiresUAC;
		public bool Changed {
			get { return _changed; }
		}
		/// <summary>
		/// False from construction until LoadSettings finishes, which keeps programmatic control
		/// updates from counting as user changes.
		/// </summary>
		private bool _enableChangeDetection;
		#endregion "Changeflag, needed for Interface-Implementation of ISettings"

		#region " Private Methods "

        /// <summary>
        /// Builds the hotkey from the stored integer key code, cast to Keys, plus the three
        /// modifier flags. It sets _enableChangeDetection only at the very end. If it is called
        /// again later, the handlers are already attached and detection is still on, so each
        /// control it sets can raise SettingsChanged.
        /// </summary>
        public void LoadSettings()
        {
            //enable hotkey
            HotkeyDefinition hd = new HotkeyDefinition((Keys)MySettingsProperty.Settings.HotkeyKey,
                                        MySettingsProperty.Settings.HotkeyCtrl,
                                        MySettingsProperty.Settings.HotkeyAlt,
                                        MySettingsProperty.Settings.HotkeyShift);
            hsbHotkey.HotKeyDefinition = hd;
            //startup vars
            cbShowOnStart.Checked = MySettingsProperty.Settings.ShowBRIRINEXOnStart;

            //hotkey trigger action
            this.radioDirectDialAfterhotkey.Checked = MySettingsProperty.Settings.HotkeyDirectDial;
            // Sets the other radio button explicitly to the inverse, so exactly one hotkey action
            // is selected even when the stored flag is false.
            this.radioShowADATfirst.Checked = !this.radioDirectDialAfterhotkey.Checked;

            //autostart
            RegistryState rState = RegistryEdit.AutoRun_IsSetByMe();
            // Maps the registry result onto three checkbox states: our own entry gives Checked, an
            // entry belonging to something else gives Indeterminate, and anything else gives
            // Unchecked. SaveSettings leaves Indeterminate untouched, so the other entry survives
            // a save.
            switch (rState)
            {
                case TallaLor.RegistryState.Checked:
                    this.cbAutoStartup.CheckState = CheckState.Checked;
                    break;
                case TallaLor.RegistryState.Different:
                    this.cbAutoStartup.CheckState = CheckState.Indeterminate;
                    break;
                default:
                    this.cbAutoStartup.CheckState = CheckState.Unchecked;
                    break;
            }

            //InternetExplorer Contextmenu
            rState = RegistryEdit.IEContextMenu_IsSetByMe(GetDefaultScriptLocation());
            // Compares the IE context menu entry against the script path next to the executable,
            // with the same three-way mapping as autorun.
            switch (rState)
            {
                case TallaLor.RegistryState.Checked:
                    this.cbIntegrateIE.CheckState = CheckState.Checked;
                    break;
                case TallaLor.RegistryState.Different:
                    this.cbIntegrateIE.CheckState = CheckState.Indeterminate;
                    break;
                default:
                    this.cbIntegrateIE.CheckState = CheckState.Unchecked;
                    break;
            }
            

            //Callto:
            UpdateCallToRegistratorInfo();

            //events
            _enableChangeDetection = true;

        }

        /// <summary>
        /// Does nothing unless a change was flagged. The hotkey, show-on-start and direct-dial
        /// values go to the settings object. Autorun and the IE menu are written according to their
        /// checkbox state. Callto links are rewritten only when the checkboxes differ from the
        /// registry.
        /// </summary>
        public void SaveSettings()
        {
            if (this._changed)
            {
                //lagern
                HotkeyDefinition hd = hsbHotkey.HotKeyDefinition;
                MySettingsProperty.Settings.HotkeyCtrl = hd.ModifierControl;
                MySettingsProperty.Settings.HotkeyAlt = hd.ModifierAlt;
                MySettingsProperty.Settings.HotkeyShift = hd.ModifierShift;
                MySettingsProperty.Settings.HotkeyKey = (int)hd.key;

                MySettingsProperty.Settings.ShowBRIRINEXOnStart = this.cbShowOnStart.Checked;
                MySettingsProperty.Settings.HotkeyDirectDial = this.radioDirectDialAfterhotkey.Checked;
                // Indeterminate means another autorun entry was found at load and has not been
                // touched since, so it is left as is.
                switch (this.cbAutoStartup.CheckState)
                {
                    case CheckState.Unchecked: //remove Autorun
                        RegisterAutorun(false);
                        break;
                    case CheckState.Checked: //add Autorun
                        RegisterAutorun(true);
                        break;
                    default: //indeterminate -> do nothing
                        break;
                }
                // IE integration failures are caught here so that the callto update below still
                // runs; the warning event carries the resource message and the exception.
                try
                {
                    switch (this.cbIntegrateIE.CheckState)
                    {
                        case CheckState.Unchecked:
                            RegisterIEDial(false);
                            break;
                        case CheckState.Checked:
                            RegisterIEDial(true);
                            break;
                        default: //indeterminate -> do nothing
                            break;
                    }
                }
                catch (Exception ex)
                {
                    if (WarningDuringSave != null)
                        WarningDuringSave(this, new Events.WarningDuringSaveEventArgs(true, My.Resources.Resources.ERRContextMenuInIECannotBeSet, ex));
                }
                try
                {
                    // Skips the registry work when both checkboxes already match the registry,
                    // which avoids the elevation prompt inside UpdateCallto for unchanged
                    // all-users state.
                    if (CalltoWasChanged())
                    {
                        UpdateCallto();
                    }
                }
                catch (Exception ex)
                {
                    if (WarningDuringSave != null)
                        WarningDuringSave(this, new Events.WarningDuringSaveEventArgs(true, My.Resources.Resources.ERRCalltoCannotBeSet, ex));
                }
                // Must come after UpdateCallto: its call to UpdateCallToRegistratorInfo sets the
                // callto checkboxes, which raises CheckedChanged and flags the page again.
                ResetChangedFlag();
            }
        }

        private void ResetChangedFlag()
        {
            _changed = false;
            _changeRequiresUAC = false;
        }

        /// <summary>
        /// Picks the registry hive from where autorun is currently set. Case trace: local machine
        /// in use and running as admin with enable true installs the entry, then removes the
        /// local-machine one only if the install returned true, because &amp;&amp; short-circuits.
        /// Local machine in use, not admin, enable true: the local-machine entry already starts the
        /// program, so only a redundant current-user entry is removed. Disable removes all entries
        /// whenever local machine is in use. Otherwise the current-user entry is installed or
        /// removed.
        /// </summary>
        private bool RegisterAutorun(bool enable)
        {
            bool bLM_Used = false;
            bool bCU_Used = false;
            RegistryEdit.AutoRun_IsSetRegKeyLocation(ref bLM_Used, ref bCU_Used);

            if (bLM_Used)
            {
                if (UACSecurity.IsAdmin())
                {
                    if (enable)
                    {
                        return RegistryEdit.AutoRun_Install() && RegistryEdit.AutoRun_Remove_LocalMachine();
                    }
                    else
                    {
                        return RegistryEdit.AutoRun_Remove_All();
                    }
                }
                else
                {
                    if (enable)
                    {
                        if (bCU_Used) //if there is a setting for this user wich we dont need, remove it. (no error handling)
                        {
                            return RegistryEdit.AutoRun_Remove_CurrentUser();
                        }
                        else
                        {
                            return true; //no need to do anything
                        }
                    }
                    else
                    {
                        return RegistryEdit.AutoRun_Remove_All();
                    }
                }
            }
            else
            { //HKCU
                if (enable)
                {
                    return RegistryEdit.AutoRun_Install();
                }
                else
                {
                    return RegistryEdit.AutoRun_Remove_CurrentUser();
                }
            }
        }

        /// <summary>
        /// Enabling regenerates the script and registers it only when the menu is not already ours
        /// for the default script path. Disabling removes the entry whatever its state. Exceptions
        /// from CreateScript propagate to SaveSettings.
        /// </summary>
        private void RegisterIEDial(bool enable)
        {
            bool IEContextMenuInstalledForDefaultScript = false;
            if (RegistryEdit.IEContextMenu_IsSetByMe(GetDefaultScriptLocation()) == RegistryState.Checked)
            {
                IEContextMenuInstalledForDefaultScript = true;
            }

            if (enable)
            {
                if (IEContextMenuInstalledForDefaultScript == false)
                {
                    string script = CreateScript();

                    RegistryEdit.IEContextMenu_Install(script);
                }
            }
            else
            {
                RegistryEdit.IEContextMenu_Remove();
            }
        }

        private string GetDefaultScriptLocation()
        {
            // The script always lives as iedial.htm in the executable's directory, so writing it
            // needs write access there.
            return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "iedial.htm");
        }
        /// <summary>
        /// Takes the IEDIAL resource, replaces every %%EXECLOC%% marker with the executable path,
        /// writes the result to the default location and returns that path. Any exception is logged
        /// and rethrown as ScriptNotGeneratedException with the path and the original exception.
        /// </summary>
        private string CreateScript()
        {
            //generate script
            string scriptloc = GetDefaultScriptLocation();
            string script = My.Resources.Resources.IEDIAL;
            script = script.Replace("%%EXECLOC%%", Application.ExecutablePath);

            try
            {
                Generic.stringToFile(scriptloc, script);
                // Checks after writing that the file exists, so a write that fails without
                // throwing is still reported.
                if (File.Exists(scriptloc) == false)
                {
                    MyLogManagerProperty.LogManager.WriteEntry("Context menu script for Internet Explorer missing after generating file. Target path: [" + scriptloc + "].");
                    throw new ScriptNotGeneratedException("Context menu script for Internet Explorer missing after generating file",scriptloc);
                }
                return scriptloc;
            }
            catch (Exception EX)
            {
                MyLogManagerProperty.LogManager.WriteEntry("Unknown error while generating context menu script for Internet Explorer. Created path: [" + scriptloc + "]. Problem: " + EX.ToString());
                throw new ScriptNotGeneratedException("Unknown error while generating context menu script for Internet Explorer.",scriptloc,EX);
            }
        }

        /// <summary>
        /// Ignored until loading finished. _changeRequiresUAC takes the value of the latest call,
        /// so it describes the most recent change made.
        /// </summary>
        private void SetChanged(bool andNeedUAC = false)
        {
            if (_enableChangeDetection == true)
            {
                this._changed = true;
                this._changeRequiresUAC = andNeedUAC;
                if (SettingsChanged != null)
                    SettingsChanged(this, new Events.SettingsChangedEventArgs(_changed, _changeRequiresUAC));
            }
        }

		#endregion " Private Methods "
		#region "Events"

		private void radioDirectDialAfterhotkey_CheckedChanged(object sender, System.EventArgs e)
		{
            SetChanged();
		}

		private void radioShowADATfirst_CheckedChanged(object sender, System.EventArgs e)
		{
            SetChanged();
		}

		/// <summary>
		/// Asks for elevation only when the current autorun entry sits in the local-machine hive;
		/// if the location could not be determined, the change is flagged without it.
		/// </summary>
		private void cbAutoStartup_CheckedChanged(object sender, System.EventArgs e)
		{
            bool bLM_Used = false;
            bool bCU_Used = false;
            bool bMeasured = RegistryEdit.AutoRun_IsSetRegKeyLocation(ref bLM_Used, ref bCU_Used);

            if (bMeasured)
            {
                SetChanged(bLM_Used);
            }
            else //could not investigate registry key, so there is no requirement to ask for admin rights
                SetChanged();
        }

		private void cbIntegrateIE_CheckedChanged(object sender, System.EventArgs e)
		{
            SetChanged();
		}

		private void hsbHotkey_HotkeySet(object sender, TTT.WindowsControls.HotkeyDefinition hotkey)
		{
            SetChanged();
		}

		private void cbShowOnStart_CheckedChanged(object sender, System.EventArgs e)
		{
            SetChanged();
		}

		/// <summary>
		/// A state counts as set only when both callto: and tel: are ours in that hive. Example:
		/// callto: ours but tel: not, with the box checked, means they differ, so both handlers are
		/// installed. The all-users hive is changed directly when no elevation is required;
		/// otherwise the user is offered to quit, and no registry change is made. Either way the
		/// label and checkboxes are then reloaded from the registry.
		/// </summary>
		private bool UpdateCallto() {
            bool CallToSet_CurrentUser = (UrlAssociations.CallTo.IsSetByMe(true) == RegistryState.Checked) && (UrlAssociations.Tel.IsSetByMe(true) == RegistryState.Checked);
            bool CallToSet_LocalMachine = (UrlAssociations.CallTo.IsSetByMe(false) == RegistryState.Checked) && (UrlAssociations.Tel.IsSetByMe(false) == RegistryState.Checked);
			//local user
            if (cbCalltoOnlyForMe.Checked != CallToSet_CurrentUser)
			{
				//toggle
				if (cbCalltoOnlyForMe.Checked) {
					UrlAssociations.CallTo.Install(Application.ExecutablePath, true);
					UrlAssociations.Tel.Install(Application.ExecutablePath, true);
				} else {
					UrlAssociations.CallTo.Remove(true);
					UrlAssociations.Tel.Remove(true);
				}
			}
			//local machine
            if (cbCalltoForAllUsers.Checked != CallToSet_LocalMachine)
			{
				//toggle

                //Admin needed -> Restart env
                if (UACSecurity.ElevationRequired()) {
                    string sAction = "";
					if (cbCalltoForAllUsers.Checked) {
						 sAction = "register";
					} else { 
						sAction = "remove";
					}
					// Answering Yes only calls Application.Exit; answering No leaves the registry
					// unchanged, and the refresh below unchecks or rechecks the box to match it.
					if (System.Windows.Forms.MessageBox.Show( My.MyProject.Application.Info.ProductName + " needs to be restarted with administrator rights in order to " + sAction + " callto links for all Users.\r\n\r\nDo you want to quit now?", "Administrator Rights required", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
						Application.Exit();
					}
				} else {
					//Do not need Admin. Set Callto for All-Users if checked, remove it if unchecked
					if (cbCalltoForAllUsers.Checked) {
						
						UrlAssociations.CallTo.Install(Application.ExecutablePath, false);
						UrlAssociations.Tel.Install(Application.ExecutablePath, false);
					} else {
						UrlAssociations.CallTo.Remove(false);
						UrlAssociations.Tel.Remove(false);
					}
                    
                }
			}
            UpdateCallToRegistratorInfo();
			return false;
		}
		
		/// <summary>
		/// Uses the same rule as UpdateCallto, callto: and tel: together, so both agree on what
		/// counts as a change.
		/// </summary>
		private bool CalltoWasChanged() {
            bool CallToSet_CurrentUser = (UrlAssociations.CallTo.IsSetByMe(true) == RegistryState.Checked) && (UrlAssociations.Tel.IsSetByMe(true) == RegistryState.Checked);
            bool CallToSet_LocalMachine = (UrlAssociations.CallTo.IsSetByMe(false) == RegistryState.Checked) && (UrlAssociations.Tel.IsSetByMe(false) == RegistryState.Checked);
            return (((cbCalltoOnlyForMe.Checked != CallToSet_CurrentUser) || (cbCalltoForAllUsers.Checked != CallToSet_LocalMachine)));
		}
		
		/// <summary>
		/// SetInfo fills description, URL and icon by reference and reports whether a handler
		/// exists in that hive. The tel: variables are shared by the current-user and all-users
		/// queries, and each query overwrites them. Example output with both hives set: "[Current
		/// User] Takes precedence over "All Users"-setting." followed by its details, then an "[All
		/// Users]" block.
		/// </summary>
		private void lblCurrentlyRegisteredCallto_Click(object sender, System.EventArgs e)
		{
            string sURL_CurrentUser = "";
            string sIconPath_CurrentUser = "";
            string sDescription_CurrentUser = "";
            string sURL_AllUsers = "";
            string sIconPath_AllUsers = "";
            string sDescription_AllUsers = "";
            string sURL_Tel = "";
            string sIconPath_Tel = "";
            string sDescription_Tel = "";
            bool CallToSet_CurrentUser = UrlAssociations.CallTo.SetInfo(ref sDescription_CurrentUser, ref sURL_CurrentUser, ref sIconPath_CurrentUser, true);
            bool CallToSet_AllUsers = UrlAssociations.CallTo.SetInfo(ref sDescription_AllUsers, ref sURL_AllUsers, ref sIconPath_AllUsers, false);
            if (CallToSet_CurrentUser || CallToSet_AllUsers) { //one or both are set

				string sDescription = "";
				if (CallToSet_CurrentUser) { //current user
					string curUserUsPrec = "";
					if (CallToSet_AllUsers) {
						curUserUsPrec = " Takes precedence over \"All Users\"-setting.";
					}
					sDescription += "[Current User]" + curUserUsPrec + "\r\n";
					sDescription += GetCalltoSetInfo(sDescription_CurrentUser, sURL_CurrentUser, sIconPath_CurrentUser);
					if (UrlAssociations.Tel.SetInfo(ref sDescription_Tel, ref sURL_Tel, ref sIconPath_Tel, true)) {
						sDescription += "[Tel:]\r\n" + GetCalltoSetInfo(sDescription_Tel, sURL_Tel, sIconPath_Tel);
					}
					sDescription += "\r\n";
				} 
				if (CallToSet_AllUsers) { //all users
					sDescription += "[All Users]\r\n";
					sDescription += GetCalltoSetInfo(sDescription_AllUsers, sURL_AllUsers, sIconPath_AllUsers);
					if (UrlAssociations.Tel.SetInfo(ref sDescription_Tel, ref sURL_Tel, ref sIconPath_Tel, false)) {
						sDescription += "[Tel:]\r\n" + GetCalltoSetInfo(sDescription_Tel, sURL_Tel, sIconPath_Tel);
					}
					sDescription += "\r\n";
				}
				
				
                MessageBox.Show(sDescription, My.MyProject.Application.Info.ProductName + " - Current Callto: Handler", MessageBoxButtons.OK, MessageBoxIcon.Information);
            } else { //nothing set
                // Only Yes installs, and only for the current user. The refresh then sets the
                // checkbox, which marks the page changed; at save, CalltoWasChanged will find the
                // registry already matching.
                if (MessageBox.Show("The handler for \"callto:\" is not used by " + My.MyProject.Application.Info.ProductName + " at the moment. Do you wish to attach " + My.MyProject.Application.Info.ProductName + "? ", My.MyProject.Application.Info.ProductName + " - Current Callto: Handler", MessageBoxButtons.YesNoCancel) == DialogResult.Yes) {
                    UrlAssociations.CallTo.Install(Application.ExecutablePath, true);
                    UrlAssociations.Tel.Install(Application.ExecutablePath, true);
					UpdateCallToRegistratorInfo();
                }
            }
		}
		
		/// <summary>
		/// A null part prints "(not specified)"; an empty string is printed as empty.
		/// </summary>
		private string GetCalltoSetInfo(string description, string sURL, string iconFile) {
			return "Description: " + (description ?? "(not specified)") + "\r\n" + 
					"URL: " + (sURL ?? "(not specified)") + "\r\n" +
					"ICON File: " + (iconFile ?? "(not specified)") + "\r\n";	
		}

		/// <summary>
		/// Removes only the current-user handlers; the designer creates this button hidden.
		/// </summary>
		private void btnClearCallto_Click(object sender, System.EventArgs e)
		{
			UrlAssociations.CallTo.Remove(true);
			UrlAssociations.Tel.Remove(true);
			UpdateCallToRegistratorInfo();
		}
		
		/// <summary>
		/// The current-user state decides the label first; the all-users state fills the label only
		/// when the current-user branch left it empty. Example: current user Different and all
		/// users Checked shows "Another (unknown) application", and the all-users box is checked
		/// only if tel: is ours there too.
		/// </summary>
		private void UpdateCallToRegistratorInfo()
		{
            string sText = "";
            switch (UrlAssociations.CallTo.IsSetByMe(true))
            {
                case RegistryState.Checked:
                    sText = Application.ProductName + " (This application)";
                    // Setting Checked here raises CheckedChanged once events are attached. After
                    // load, that marks the page as changed. The box is checked only when tel: is
                    // ours as well, so saving it checked registers a missing tel: handler.
                    cbCalltoOnlyForMe.Checked = (UrlAssociations.Tel.IsSetByMe(true) == RegistryState.Checked);
                    break;
                case RegistryState.Different:
                    sText = "Another (unknown) application";
                    cbCalltoOnlyForMe.Checked = false;
                    break;
                default:
                    cbCalltoOnlyForMe.Checked = false;
                    break;
            }

            switch (UrlAssociations.CallTo.IsSetByMe(false))
            {
                case RegistryState.Checked:
                    if (string.IsNullOrEmpty(sText))
                    {
                        sText = My.MyProject.Application.Info.ProductName + " (This application)";
                    }
                    // Like the current-user box, checked only when tel: is also registered by this
                    // application in the all-users hive.
                    cbCalltoForAllUsers.Checked = (UrlAssociations.Tel.IsSetByMe(false) == RegistryState.Checked);
                    break;
                case RegistryState.Different:
                    if (string.IsNullOrEmpty(sText))
                    {
                        sText = "Another (unknown) application";
                    }
                    cbCalltoForAllUsers.Checked = false;
                    break;
                default:
                    if (string.IsNullOrEmpty(sText))
                    {
                        sText = "Not set by any application!";
                    }
                    cbCalltoForAllUsers.Checked = false;
                    break;
            }


            if (string.IsNullOrEmpty(sText) == false)
            {
				this.lblCurrentlyRegisteredCallto.Text = sText; 
			}
		}

		private void cbCalltoOnlyForMe_CheckedChanged(object sender, System.EventArgs e)
		{
            SetChanged();
		}

		/// <summary>
		/// Always flags the change as needing administrator rights, because it touches the
		/// all-users registration.
		/// </summary>
		private void cbCalltoForAllUsers_CheckedChanged(object sender, System.EventArgs e)
		{
            SetChanged(true);			
		}
		
		private void hsbHotkey_Leave(object sender, EventArgs e)
		{
			if (AccessibilityChangingHotkey != null){
				AccessibilityChangingHotkey(this, false);
			}
		}

		private void hsbHotkey_Enter(object sender, EventArgs e)
		{
			if (AccessibilityChangingHotkey != null){
				AccessibilityChangingHotkey(this, true);
			}
		}
		
		#endregion "Events"
	}
}
