/*
 * Rebuilds the settings panels each time the window becomes visible, docking each panel into
 * pnlSettings and listing it in the settingsMenu tree, where selecting a node shows the matching
 * panel and hides the others. Panels report edits through SettingsChanged, which enables Save &
 * close. Save warnings and hotkey-editing notices from panels are passed on through this form's
 * own events. Saving asks every panel to save its part and then writes the application settings
 * once. Account panels are added or replaced as accounts are used or deleted, and each new one
 * gets an ID one above the highest in use.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BRIRINEX.My;
using BRIRINEX.My.Resources;
using BRIRINEX.Events;
using BRIRINEX.Settings;
using System.Drawing;

namespace BRIRINEX
{
	public partial class FormConfiguration : Form
	{


		//EVENT HANDLERS
		public delegate void HotkeyEditingEventHandler(object sender, bool arg);
		/// <summary>
		/// Raised with the flag the accessibility panel reports through
		/// AccessibilityChangingHotkey.
		/// </summary>
		public event HotkeyEditingEventHandler HotkeyEditing;

		public delegate void WarningDuringSaveEventHandler(object sender, WarningDuringSaveEventArgs e);
		/// <summary>
		/// Re-raised for each save warning from any panel, keeping the panel as sender.
		/// </summary>
		public event WarningDuringSaveEventHandler WarningDuringSave;

		public FormConfiguration() : base()
		{
			// Panels are not built in the constructor; they are rebuilt on every show by this
			// handler, so a reopened form starts again from the stored settings.
			VisibleChanged += frmConfiguration_VisibleChanged;
			this.InitializeComponent();
			// Must follow InitializeComponent, because it sets tooltips and handlers on the
			// controls created there.
			this.InitializeForm();
			this.CustomizeForm();
		}

		private void InitializeForm()
		{
			this.Icon = Resources.ico_renronor;
			this.PictureBox1.Cursor = Cursors.Hand;
			this.LoadToolTips();
			this.LoadEvents();
		}
		private void LoadEvents()
		{
			this.btnCancel.Click += btnCancel_Click;
			this.btnSaveClose.Click += btnSaveClose_Click;
			this.lblConfigFile.LinkClicked += lblConfigFile_LinkClicked;
			this.lblOpenDir.LinkClicked += lblOpenDir_LinkClicked;
		}

		private void CustomizeForm()
		{
			this.lblConfigHeader.Text = MyProject.Application.Info.ProductName + " Configuration";
			this.Text = MyProject.Application.Info.ProductName + " Configuration";
		}

		private void LoadToolTips()
		{
			// The logo tooltip is set only when its resource text is non-empty; the other tooltips
			// are set whatever their text.
			if (! string.IsNullOrEmpty(Resources.TTSettingsFrameLogo))
			{
				this.ttToolTip.SetToolTip(this.PictureBox1, Resources.TTSettingsFrameLogo);
			}
			this.ttToolTip.SetToolTip(this.btnSaveClose, Resources.TTSettingsFrameSaveClose);
			this.ttToolTip.SetToolTip(this.btnCancel, Resources.TTSettingsFrameCancel);
			this.ttToolTip.SetToolTip(this.lblConfigFile, Resources.TTSettingsFrameConfigFile);
		}

		private void btnSaveClose_Click(object sender, EventArgs e)
		{
			// The form is hidden, not closed, before saving, and hiding does not trigger a
			// rebuild, so the panels are still in place when SaveSettings reads them.
			this.Hide();
			MySettingsProperty.Settings.SettingsChangeRequiresReinit = true;

			this.SaveSettings();
			this.Close();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void settingsMenu_AfterSelect(object sender, TreeViewEventArgs e)
		{
			ShowPanel(e.Node.Text);
		}

		/// <summary>
		/// Uses a case-sensitive comparison of each panel's MenuDisplay with the node text, and the
		/// "Account" node shows every cfsAccount. When several panels are shown, the header keeps
		/// the HeaderDisplay of the last one. Every control in pnlSettings must implement
		/// ISettings, or the cast throws.
		/// </summary>
		private void ShowPanel(string panelName)
		{
			foreach (Control c in pnlSettings.Controls)
			{
				var settingsControl = ((ISettings)c);
				if ((Operators.CompareString(settingsControl.MenuDisplay, panelName, false) == 0) || ((Operators.CompareString(panelName, "Account", false) == 0) && (c is cfsAccount)))
				{
					c.Show();
					lblConfigHeader.Text = settingsControl.HeaderDisplay;
				}
				else
				{
					c.Hide();
				}
			}
		}

		private void UnloadPanels()
		{
			this.pnlSettings.Controls.Clear();
			this.settingsMenu.Nodes.Clear();
			// Save stays disabled after a rebuild until a panel reports a change.
			this.btnSaveClose.Enabled = false;
		}

		private void LoadPanels()
		{
			var cfsSecurity = new cfsAccessibility();
			cfsSecurity.AccessibilityChangingHotkey += HotkeyEditing_Event;
			AddPanel(cfsSecurity);
			cfsSecurity.SettingsChanged += SettingsChanged;
			cfsSecurity.WarningDuringSave += ErrorWhileSavingDetected;
			settingsMenu.AfterSelect += settingsMenu_AfterSelect;

			// The accessibility panel is added first, so its node heads the tree.
			this.settingsMenu.Nodes.Add(cfsSecurity.Key, cfsSecurity.MenuDisplay);

			// This node is added even when no account is stored; in that case the panel behind it
			// is a blank new account.
			this.settingsMenu.Nodes.Add("Account", "Account");
			if ((object.ReferenceEquals(MySettingsProperty.Settings.Accounts, null) == false) && (MySettingsProperty.Settings.Accounts.Count > 0))
			{
				var cfsAccount = new cfsAccount(SettingsAccountWrapper.GetDefaultCalloutAccount());

				cfsAccount.SettingsChanged += SettingsChanged;
				cfsAccount.WarningDuringSave += ErrorWhileSavingDetected;
				cfsAccount.AccountUsed += AccountAddNew;
				cfsAccount.AccountDisplayChanged += AccountDisplayChanged;
				cfsAccount.AccountDeleted += AccountDeleted;
				AddPanel(cfsAccount);
			}
			else
			{
				AccountAddNew();
			}

			bool showAll = false;

			// showAll stays false when the resource text is not a boolean, so the four extra
			// panels appear only when it parses to true.
			bool.TryParse(Resources.ALLSETTINGS, out showAll);
			if (showAll)
			{
				var cfsAppearance = new cfsAppearance();
				AddPanel(cfsAppearance);
				cfsAppearance.SettingsChanged += SettingsChanged;
				cfsAppearance.WarningDuringSave += ErrorWhileSavingDetected;
				settingsMenu.Nodes.Add(cfsAppearance.Key, cfsAppearance.MenuDisplay);
				var cfsBehavior = new cfsBehavior();
				AddPanel(cfsBehavior);
				cfsBehavior.SettingsChanged += SettingsChanged;
				cfsBehavior.WarningDuringSave += ErrorWhileSavingDetected;
				settingsMenu.Nodes.Add(cfsBehavior.Key, cfsBehavior.MenuDisplay);
				var cfsContacts = new cfsContacts();
				AddPanel(cfsContacts);
				cfsContacts.SettingsChanged += SettingsChanged;
				cfsContacts.WarningDuringSave += ErrorWhileSavingDetected;
				settingsMenu.Nodes.Add(cfsContacts.Key, cfsContacts.MenuDisplay);
				var cfsExperimental = new cfsExperimental();
				AddPanel(cfsExperimental);
				cfsExperimental.SettingsChanged += SettingsChanged;
				cfsExperimental.WarningDuringSave += ErrorWhileSavingDetected;
				settingsMenu.Nodes.Add(cfsExperimental.Key, cfsExperimental.MenuDisplay);
			}
			this.settingsMenu.ExpandAll();
		}

		private void SaveSettings()
		{
			// Each panel writes its values into the shared settings object, and then a single Save
			// persists them all.
			foreach (Control cfs in pnlSettings.Controls)
			{
				var settingsControl = (ISettings)cfs;
				settingsControl.SaveSettings();
			}
			MySettingsProperty.Settings.Save();
		}

		private void SettingsChanged(object sender, SettingsChangedEventArgs e)
		{
			// The Save button stays enabled once any panel reports a change, so a later report of
			// no change from another panel does not disable it.
			btnSaveClose.Enabled = btnSaveClose.Enabled || e.Changed;

			// The shield is added only when the process is not elevated and the panel says the
			// change needs elevation.
			if (UACSecurity.IsAdmin() == false && e.UACNeeded)
				UACSecurity.AddShieldToButton(btnSaveClose);
		}

		private void ErrorWhileSavingDetected(object sender, WarningDuringSaveEventArgs e)
		{
			WarningDuringSaveEventHandler handler = WarningDuringSave;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		private void HotkeyEditing_Event(object sender, bool args)
		{
			HotkeyEditingEventHandler handler = HotkeyEditing;
			if (handler != null)
			{
				handler(1, args);
			}
		}

		private void frmConfiguration_VisibleChanged(object sender, EventArgs e)
		{
			// Only the transition to visible rebuilds; hiding keeps the current panels and their
			// unsaved edits.
			if (this.Visible)
			{
				this.UnloadPanels();
				this.LoadPanels();
			}
		}

		private void AddPanel(Control panel)
		{
			panel.Dock = DockStyle.Fill;
			pnlSettings.Controls.Add(panel);
		}

		/// <summary>
		/// Reads the default FormConfiguration instance, not necessarily the calling one, and
		/// returns an empty list when it holds no account panels.
		/// </summary>
		public static List<SettingsAccount> GetCurrentAccounts()
		{
			var settingsAccounts = new List<SettingsAccount>();
			foreach (Control c in MyProject.Forms.FormConfiguration.pnlSettings.Controls)
			{
				var settingsControl = c as cfsAccount;
				if ((object.ReferenceEquals(settingsControl, null) == false))
				{
					settingsAccounts.Add(settingsControl.SettingsAccount);
				}
			}
			return settingsAccounts;
		}

		/// <summary>
		/// For each control, this saves e.ForAccount with the flag true. When the control is an
		/// account panel, the panel is removed and replaced by one for the default callout account,
		/// or by a blank new account when that lookup returns null.
		/// </summary>
		private void AccountDeleted(object sender, AccountDeletedEventArgs e)
		{
			foreach (Control c in pnlSettings.Controls)
			{
				var cfs = (ISettings)c as cfsAccount;
				SettingsAccountWrapper.SaveAccount(e.ForAccount, true);
				if ((object.ReferenceEquals(cfs, null) == false))
				{
					pnlSettings.Controls.Remove(c);
					var acc = SettingsAccountWrapper.GetDefaultCalloutAccount();
					if ((object.ReferenceEquals(acc, null)))
					{
						AccountAddNew();
					}
					else
					{
						AccountAddExisting(acc);
					}
				}
			}
		}

		/// <summary>
		/// Takes the largest ID among the stored accounts and the account panels, which may be
		/// unsaved. For example, stored IDs 1 and 3 plus a panel with ID 4 give 5. With no accounts
		/// at all the result is 1. The checked addition throws OverflowException when the maximum
		/// is int.MaxValue.
		/// </summary>
		private int GetNewAccountID()
		{
			int accountID = 0;
			if ((object.ReferenceEquals(MySettingsProperty.Settings.Accounts, null) == false))
			{
				foreach (SettingsAccount acc in SettingsAccountWrapper.GetAccounts())
				{
					if (acc.ID > accountID)
					{
						accountID = acc.ID;
					}
				}
			}

			foreach (Control c in pnlSettings.Controls)
			{
				if (c is cfsAccount && (((cfsAccount)c).ID > accountID))
				{
					accountID = ((cfsAccount)c).ID;
				}
			}
			return checked(accountID + 1);
		}

		private void AccountAddNew()
		{
			var newAccount = new cfsAccount(new SettingsAccount(this.GetNewAccountID(), true));
			newAccount.SettingsChanged += SettingsChanged;
			newAccount.WarningDuringSave += ErrorWhileSavingDetected;
			// Wiring AccountUsed back to this method means that using this blank account adds
			// another blank account panel.
			newAccount.AccountUsed += AccountAddNew;
			newAccount.AccountDisplayChanged += AccountDisplayChanged;
			newAccount.AccountDeleted += AccountDeleted;
			AddPanel(newAccount);
		}

		private void AccountAddExisting(SettingsAccount loadAccount)
		{
			var newAccount = new cfsAccount(loadAccount);
			newAccount.SettingsChanged += SettingsChanged;
			newAccount.WarningDuringSave += ErrorWhileSavingDetected;
			newAccount.AccountUsed += AccountAddNew;
			newAccount.AccountDisplayChanged += AccountDisplayChanged;
			newAccount.AccountDeleted += AccountDeleted;
			AddPanel(newAccount);
		}

		TreeNode GetTreeNodeByName(string name)
		{
			return null;
		}

		private void AccountDisplayChanged(string key, string newDisplay)
		{
			if ((object.ReferenceEquals(GetTreeNodeByName(key), null) == false))
			{
				GetTreeNodeByName(key).Text = newDisplay;
			}
		}

		private void lblConfigFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Only asked when edits are pending: Yes saves first, No goes on without saving, and
			// any other answer leaves without opening a folder.
			if (this.btnSaveClose.Enabled)
			{
				switch (Interaction.MsgBox("The current changes to the settings have not yet been saved, do you wish to save the new settings first?", MsgBoxStyle.YesNoCancel, MyProject.Application.Info.ProductName + " - Question"))
				{
					case MsgBoxResult.Yes:
						this.SaveSettings();
						break;
					case MsgBoxResult.No:
						break;
					default:
						return;
				}
			}

			string localConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal).FilePath;
			string roamingConfig = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoaming).FilePath;

			FileInfo fi = null;

			// A right click opens the roaming per-user configuration folder; any other button
			// opens the local per-user one.
			if (e.Button == MouseButtons.Right)
			{
				fi = new FileInfo(roamingConfig);
			}
			else
			{
				fi = new FileInfo(localConfig);
			}

			// The folder may not exist yet, for example before the settings were first saved, so a
			// message is shown instead of starting the shell.
			if (Directory.Exists(fi.Directory.FullName))
			{
				Process.Start(fi.Directory.FullName);
			}
			else
			{
				Interaction.MsgBox(fi.Directory.FullName + " dont exist", MsgBoxStyle.Information);
			}
		}

		private void PictureBox1_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(Resources.URLCompanyURL) == false)
				Process.Start(Resources.URLCompanyURL);
		}

		private void lblOpenDir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the folder the executable started from in the shell.
			Process.Start(System.Windows.Forms.Application.StartupPath);
		}

	}
}
