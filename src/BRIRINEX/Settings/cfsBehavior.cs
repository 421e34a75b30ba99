namespace BRIRINEX.Settings
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;
	using BRIRINEX.Events;

	/// <summary>
	/// Connecting, call handling and notification settings.
	/// </summary>
	public partial class cfsBehavior : UserControl, ISettings
	{
		private bool _changed;
		private bool _enableChangeDetection;

		public cfsBehavior()
		{
			// Handlers are attached in the Load handler, not here, so that filling the controls
			// from settings cannot mark the panel as changed.
			Load += this.cfsBehavior_Load;

			this._changed = false;
			this._enableChangeDetection = false;

			this.InitializeComponent();
		}

		public event SettingsChangedEventHandler SettingsChanged;

		public event WarningDuringSaveEventHandler WarningDuringSave;

		#region "Properties"

		/// <summary>
		/// The key is the window handle, so reading it creates the handle if it does not exist yet.
		/// </summary>
		public String Key
		{
			get
			{
				return this.Handle.ToString();
			}
		}
		public String MenuDisplay
		{
			get
			{
				return "Behavior";
			}
		}
		public String HeaderDisplay
		{
			get
			{
				return this.MenuDisplay;
			}
		}
		#endregion //Properties

		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && this.components != null)
				{
					this.components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Order matters: settings are loaded and change detection is switched on before the
		/// change handlers are attached.
		/// </summary>
		private void cfsBehavior_Load(System.Object sender, EventArgs e)
		{
			this.LoadSettings();
			this.LoadEvents();
		}

		private void LoadEvents()
		{
			this.cbAutoConnectOnStartup.CheckedChanged += this.Control_Changed;
			this.cbAutoConnectOnCalling.CheckedChanged += this.Control_Changed;
			this.cbAutoReconnectOnFailure.CheckedChanged += this.Control_Changed;
			this.cbAutoPickupOnDial.CheckedChanged += this.Control_Changed;
			this.cbOnlyOwnExtensionEvents.CheckedChanged += this.Control_Changed;
			this.cbPopupBLFonActivity.CheckedChanged += this.Control_Changed;
			this.nudDefaultBalloonTimeout.ValueChanged += this.Control_Changed;
			this.cboDefaultCalloutAccount.SelectedIndexChanged += this.Control_Changed;
		}

		/// <summary>
		/// The account list starts with an entry for "the first account" (-1); a stored ID that
		/// matches no account also selects it.
		/// </summary>
		public void LoadSettings()
		{
			this.cbAutoConnectOnStartup.Checked = My.MySettingsProperty.Settings.AutoConnectOnStartup;
			this.cbAutoConnectOnCalling.Checked = My.MySettingsProperty.Settings.AutoConnectOnCalling;
			this.cbAutoReconnectOnFailure.Checked = My.MySettingsProperty.Settings.AutoReconnectOnFailure;
			this.cbAutoPickupOnDial.Checked = My.MySettingsProperty.Settings.AutoPickupOnDial;
			this.cbOnlyOwnExtensionEvents.Checked = My.MySettingsProperty.Settings.OnlyOwnExtensionEvents;
			this.cbPopupBLFonActivity.Checked = My.MySettingsProperty.Settings.PopupBLFonAcitivity;
			// NumericUpDown.Value throws ArgumentOutOfRangeException when the stored timeout lies
			// outside Minimum and Maximum.
			this.nudDefaultBalloonTimeout.Value = My.MySettingsProperty.Settings.DefaultBalloonTimeout;

			this.cboDefaultCalloutAccount.Items.Clear();
			this.cboDefaultCalloutAccount.Items.Add("First account");
			this.cboDefaultCalloutAccount.SelectedIndex = 0;
			foreach (SettingsAccount account in SettingsAccountWrapper.GetAccounts())
			{
				int index = this.cboDefaultCalloutAccount.Items.Add(account);
				if (account.ID == My.MySettingsProperty.Settings.DefaultCalloutAccount)
				{
					this.cboDefaultCalloutAccount.SelectedIndex = index;
				}
			}

			this._enableChangeDetection = true;
		}

		/// <summary>
		/// Writes nothing unless a control was changed after loading; the flag is cleared so a
		/// second save is a no-op.
		/// </summary>
		public void SaveSettings()
		{
			if (this._changed)
			{
				My.MySettingsProperty.Settings.AutoConnectOnStartup = this.cbAutoConnectOnStartup.Checked;
				My.MySettingsProperty.Settings.AutoConnectOnCalling = this.cbAutoConnectOnCalling.Checked;
				My.MySettingsProperty.Settings.AutoReconnectOnFailure = this.cbAutoReconnectOnFailure.Checked;
				My.MySettingsProperty.Settings.AutoPickupOnDial = this.cbAutoPickupOnDial.Checked;
				My.MySettingsProperty.Settings.OnlyOwnExtensionEvents = this.cbOnlyOwnExtensionEvents.Checked;
				My.MySettingsProperty.Settings.PopupBLFonAcitivity = this.cbPopupBLFonActivity.Checked;
				My.MySettingsProperty.Settings.DefaultBalloonTimeout = Convert.ToInt32(this.nudDefaultBalloonTimeout.Value);

				SettingsAccount account = this.cboDefaultCalloutAccount.SelectedItem as SettingsAccount;
				My.MySettingsProperty.Settings.DefaultCalloutAccount = (account == null) ? -1 : account.ID;

				this._changed = false;
			}
		}

		public bool Changed
		{
			get
			{
				return this._changed;
			}
		}

		/// <summary>
		/// Before LoadSettings has run this does nothing, and no SettingsChanged event is raised.
		/// </summary>
		private void SetChanged()
		{
			if (this._enableChangeDetection)
			{
				this._changed = true;

				// Copy to a temporary variable to be thread-safe.
				SettingsChangedEventHandler ev = this.SettingsChanged;

				if (ev != null)
				{
					ev(this, new SettingsChangedEventArgs(this._changed, false));
				}
			}
		}

		private void Control_Changed(System.Object sender, EventArgs e)
		{
			this.SetChanged();
		}
	}
}
