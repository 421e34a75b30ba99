/*
 * Settings page that shows four stored options as checkboxes and writes them back on save. On Load
 * it copies the stored values in, turns on change detection, adds tooltips and only then attaches
 * the CheckedChanged handlers. Each later toggle goes through SetChanged, which sets the shared
 * _changed flag and raises SettingsChanged. SaveSettings writes all four values only while that
 * flag is set and then clears it.
 */
namespace BRIRINEX.Settings
{
	using System;
	using System.Diagnostics;
	using System.Diagnostics.CodeAnalysis;
	using System.Windows.Forms;
	using BRIRINEX.Events;

	public partial class cfsExperimental : UserControl, ISettings
	{
		private bool _changed;
		private bool _enableChangeDetection;

		public cfsExperimental()
		{
			// The Load handler is what fills the checkboxes, so a control that is never loaded
			// keeps the designer defaults and reports Changed as false.
			Load += this.cfsExperimental_Load;

			this._changed = false;
			// Stays false until LoadSettings has copied the stored values in, so filling the
			// checkboxes never counts as a user change.
			this._enableChangeDetection = false;

			this.InitializeComponent();
		}

		public event SettingsChangedEventHandler SettingsChanged;

		public event WarningDuringSaveEventHandler WarningDuringSave;

		#region "Properties"

		public String Key
		{
			get
			{
				// Reading Handle forces the window handle to be created, so the key is this live
				// control's handle number and differs between instances that exist at the same
				// time.
				return this.Handle.ToString();
			}
		}
		public String MenuDisplay
		{
			get
			{
				return "Experimental features";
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
				// Owned components are released only when disposing is true; base.Dispose sits in
				// finally so the control's own cleanup runs even if that throws.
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

		private void cfsExperimental_Load(System.Object sender, EventArgs e)
		{
			// LoadSettings runs before LoadEvents, so the first Checked assignments happen while
			// no CheckedChanged handler is attached.
			this.LoadSettings();
			this.LoadTooltips();
			this.LoadEvents();
		}

		private void LoadEvents()
		{
			this.cbSelfOriginatingDials.CheckedChanged += this.cbSelfOriginatingDials_CheckedChanged;
			this.cbEnableHistoryWindow.CheckedChanged += this.cbEnableHistoryWindow_CheckedChanged;
			this.cbShowOutgoing.CheckedChanged += this.cbShowOutgoingCalls_CheckedChanged;
			this.cbShowIncomming.CheckedChanged += this.cbShowIncomming_CheckedChanged;
		}

		private void LoadTooltips()
		{
			var TT = new ToolTip();

			TT.SetToolTip(this.cbEnableHistoryWindow, My.Resources.Resources.TTSettingsExperimentalShowHistory);
			TT.SetToolTip(this.cbShowIncomming, My.Resources.Resources.TTSettingsExperimentalShowIncommingCalls);
			TT.SetToolTip(this.cbShowOutgoing, My.Resources.Resources.TTSettingsExperimentalShowOutgoingCalls);
			TT.SetToolTip(this.cbSelfOriginatingDials, My.Resources.Resources.TTSettingsExperimentalSelfOriginatingDial);
		}

		/// <summary>
		/// If called again after Load, the handlers are attached and detection is on, so any
		/// checkbox whose stored value differs from its current state raises SettingsChanged and
		/// sets Changed.
		/// </summary>
		public void LoadSettings()
		{
			this.cbEnableHistoryWindow.Checked = My.MySettingsProperty.Settings.ShowHistoryWindow;
			this.cbShowIncomming.Checked = My.MySettingsProperty.Settings.LogWindowShowIncomming;
			this.cbShowOutgoing.Checked = My.MySettingsProperty.Settings.LogWindowShowOutgoing;
			this.cbSelfOriginatingDials.Checked = My.MySettingsProperty.Settings.OldVersionOriginate;

			this._enableChangeDetection = true;
		}

		public void SaveSettings()
		{
			// With no prior change nothing is written, even if the stored settings differ from the
			// checkboxes; after writing, the flag is cleared but no SettingsChanged event is
			// raised.
			if (this._changed)
			{
				My.MySettingsProperty.Settings.ShowHistoryWindow = this.cbEnableHistoryWindow.Checked;
				My.MySettingsProperty.Settings.LogWindowShowIncomming = this.cbShowIncomming.Checked;
				My.MySettingsProperty.Settings.LogWindowShowOutgoing = this.cbShowOutgoing.Checked;
				My.MySettingsProperty.Settings.OldVersionOriginate = this.cbSelfOriginatingDials.Checked;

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

		private void SetChanged()
		{
			// Until LoadSettings has finished, toggles are ignored completely: no flag is set and
			// no event is raised.
			if (this._enableChangeDetection)
			{
				this._changed = true;

				// ref: https://msdn.microsoft.com/en-us/library/vstudio/b1yfkh5e(v=vs.100).aspx
				// Copy to a temporary variable to be thread-safe.
				SettingsChangedEventHandler ev = this.SettingsChanged;

				if (ev != null)
				{
					ev(this, new SettingsChangedEventArgs(this._changed, false));
				}
			}
		}

		private void cbEnableHistoryWindow_CheckedChanged(System.Object sender, EventArgs e)
		{
			this.SetChanged();
		}

		private void cbShowIncomming_CheckedChanged(System.Object sender, EventArgs e)
		{
			this.SetChanged();
		}

		private void cbShowOutgoingCalls_CheckedChanged(System.Object sender, EventArgs e)
		{
			this.SetChanged();
		}

		private void cbSelfOriginatingDials_CheckedChanged(System.Object sender, EventArgs e)
		{
			this.SetChanged();
		}
	}
}
