/*
 * Runs a borderless dialer bar: a phone-number box, a dial button and a drag handle, with a
 * phonebook suggestion list docked above or below it and the rest of the window keyed out by the
 * fuchsia transparency key. The constructor creates the BRIRINEXManager and builds the controls.
 * Load then refuses to start unless AllowStart was set, and otherwise wires the input and menu
 * handlers. Typing feeds the suggestion list, whose size changes resize the window while keeping
 * the bar in place. Enter, the dial button and the menu box all dial through Manager.SetupCall.
 * RealShutdown disposes and nulls Manager, and DoDiagnosticsAndRestore builds a new one.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Collections.ObjectModel;
using BRIRINEX.My;

namespace BRIRINEX
{
	public partial class FormBRIRINEX : Form
	{
		#region Constants
		/// <summary>
		/// Win32 window style bits written in decimal (WS_CLIPCHILDREN is 0x02000000); CreateParams
		/// adds them, which equals OR-ing because each is a distinct bit.
		/// </summary>
		private const int WS_CLIPCHILDREN = 33554432;
		private const int WS_MINIMIZEBOX = 131072;
		private const int WS_MAXIMIZEBOX = 65536;
		private const int WS_SYSMENU = 524288;
		private const int CS_DBLCLKS = 0x8;
		/// <summary>
		/// Upper bound on a number passed in through CallFromBrowser; longer input is cut to its
		/// first 25 characters.
		/// </summary>
		private const int MAX_NUMBER_LENGTH = 25;
		#endregion

		#region Fields
		private BRIRINEXManager Manager;
		private int baseformHeight;
		/// <summary>
		/// False until Load completes, so OnMouseUp saves the window position only once the form
		/// has been placed from settings.
		/// </summary>
		private bool monitorLocationChanges;
		/// <summary>
		/// Percentages; SetOpacityOnFocusChange multiplies them by 0.01, so 80 gives an Opacity of
		/// 0.8.
		/// </summary>
		private int opacityOnFocus;
		private int opacityOnNonFocus;
		private ucPhoneBook phoneBook;
		/// <summary>
		/// Set only by ConnectionLostBRIRINEX while a connection is up, and read by
		/// ReconnectBRIRINEX to decide whether to reconnect.
		/// </summary>
		private bool wasConnectedBeforeNetworkLoss;
		/// <summary>
		/// Screen position of the pointer at the last drag step; OnMouseMove moves the form by the
		/// difference from it.
		/// </summary>
		private Point startXY;
		private bool mouseDown;
		#endregion
		
		#region Form Setup

		public FormBRIRINEX()
		{
			this.Load += frmBRIRINEX_Load;
			this.FormClosed += this.frmBRIRINEX_FormClosed;
			FormClosing += frmBRIRINEX_FormClosing;
			this.Activated += this.frmBRIRINEX_Activated;
			this.Deactivate += this.frmBRIRINEX_Deactivate;
			this.LocationChanged += this.frmBRIRINEX_LocationChanged;
			this.Resize += this.frmBRIRINEX_Resize;
			this.baseformHeight = 30;
			this.monitorLocationChanges = false;

			this.phoneBook = null;
			this.AllowStart = false;
			this.wasConnectedBeforeNetworkLoss = false;
			// Manager must exist before InitializeForm, which hands it the context menu through
			// LoadTrayManager.
			this.Manager = new BRIRINEXManager();
			this.InitializeComponent();
			InitializeForm();
		}
		
		public void InitializeForm()
		{
			// Shrinks the window to the bar panel alone (314 by 30 in the designer) until
			// suggestions make it grow.
			Height = pnlADATbase.Height;
			Width = pnlADATbase.Width;
			Text = Application.ProductName;
			this.Manager.LoadTrayManager(cmIconMenuStrip);
			btnOriginate.ContextMenuStrip = cmIconMenuStrip;
			
			try
			{
				Bitmap bmp = My.Resources.Resources.company_renronor;
				btnOriginate.BackgroundImage = bmp;
				btnOriginate.BackgroundImageLayout = ImageLayout.Center;
			}
			catch (Exception exception)
			{
				MyLogManagerProperty.LogManager.WriteEntry(string.Concat("Error presenting DialButton-logo. Problem: ", exception));
			}


		}
		public bool AllowStart { get; set; }

		private void frmBRIRINEX_Load(object sender, System.EventArgs e)
		{
			// Close() runs RealShutdown, which drops the Manager, so the setup below is skipped.
			if (!this.AllowStart)
			{
				this.Close();
				return;
			}
			// The suggestion box is built before LoadEvents because the text box handlers wired
			// there use phoneBook.
			InitializeSuggestBox();
			InitMenuActions();
			LoadEvents();
			this.Manager.SetMainformLoaded();
			SetConfigLocation();
			UpdateContextMenu();
			// Position saving starts only now, after SetConfigLocation has placed the window.
			this.monitorLocationChanges = true;
		}

		public void CallFromBrowser(string callNumber)
		{
			MyLogManagerProperty.LogManager.WriteEntry("Testing IE plugin");
			callNumber = callNumber.Trim();

			// Cuts the number to 25 characters, then trims again because the cut can leave
			// trailing spaces; 30 characters in gives the first 25, minus any trailing blanks.
			if (callNumber.Length > MAX_NUMBER_LENGTH)
			{
				callNumber = callNumber.Substring(0, MAX_NUMBER_LENGTH);
				callNumber = callNumber.Trim();
			}

			// Starts a new process of this same executable with the number as its only quoted
			// argument, minimized and without waiting, then shuts this instance down.
			Interaction.Shell(QuoteArgument(Application.ExecutablePath) + " " + QuoteArgument(callNumber), AppWinStyle.MinimizedFocus, false, -1);
			RealShutdown();
		}

		/// <summary>
		/// Wraps a value in double quotes for a Windows command line: backslashes count as literal
		/// unless a quote follows. Before an embedded quote, n backslashes become 2n+1, and
		/// trailing ones are doubled before the closing quote. a"b gives "a\"b", and x\ gives
		/// "x\\".
		/// </summary>
		private static string QuoteArgument(string value)
		{
			StringBuilder sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in value)
			{
				if (c == '\\')
				{
					// A run of backslashes is held back until the next character shows whether it
					// must be doubled.
					backslashes++;
					continue;
				}
				if (c == '"')
				{
					sb.Append('\\', backslashes * 2 + 1);
				}
				else
				{
					sb.Append('\\', backslashes);
				}
				sb.Append(c);
				backslashes = 0;
			}
			// Trailing backslashes sit before the closing quote, so they are doubled so that they
			// don't escape it.
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}
		#endregion

		#region Functionasity

		/// <summary>
		/// Called from Load, after the AllowStart check, so none of these handlers run in an
		/// instance that closes at load.
		/// </summary>
		private void LoadEvents()
		{
			tbPhoneNumber.DragOver += tbPhoneNumber_DragOver;
			tbPhoneNumber.DragDrop += tbPhoneNumber_DragDrop;
			tbPhoneNumber.KeyDown += tbPhoneNumber_KeyDown;
			tbPhoneNumber.TextChanged += tbPhoneNumber_TextChanged;
			tbPhoneNumber.Leave += tbPhoneNumber_Leave;
			tbPhoneNumber.Enter += tbPhoneNumber_Enter;

			pnlADATbase.MouseUp += pnlADATbase_MouseUp;
			pnlADATbase.MouseDown += pnlADATbase_MouseDown;
			pnlADATbase.MouseMove += pnlADATbase_MouseMove;
			btnOriginate.Click += btnOriginate_Click;

			Manager.ConnectionStatusChanged += Manager_ConnectionStatusChanged;
		}

		private void InitMenuActions()
		{
			this.cmIconMenuStrip.DoubleClick += this.CmIconMenuStrip_DoubleClick;
			this.CloseNowToolStripMenuItem.Click += this.CloseNowToolStripMenuItem_Click;
			this.resetAllSettingsToolStripMenuItem.Click += this.ResetAllSettingsToolStripMenuItem_Click;
			this.AboutToolStripMenuItem.Click += this.AboutToolStripMenuItem_Click;
			this.DebugToolStripMenuItem.Click += this.DebugToolStripMenuItem_Click;
			this.HistoryToolStripMenuItem.Click += this.HistoryToolStripMenuItem_Click; 
			this.SettingsToolStripMenuItem.Click += this.SettingsToolStripMenuItem_Click;
			this.cbDialToolStripTextBox.KeyPress += this.cbDialToolStripTextBox_KeyPress;
			this.cbDialToolStripTextBox.Click += this.cbDialToolStripTextBox_Click;
			this.DisconnectToolStripMenuItem.Click += this.DisconnectToolStripMenuItem_Click;
			this.ConnectToolStripMenuItem.Click += this.ConnectToolStripMenuItem_Click;

		}

		/// <summary>
		/// Double-clicking the menu opens the debug view, which is the shown way in while the Debug
		/// item stays hidden as set in the designer.
		/// </summary>
		private void CmIconMenuStrip_DoubleClick(object sender, EventArgs e)
		{
			Manager.ShowDebug();
		}

		private void ResetAllSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MySettings.Default.Reset();
			// Leaves through the same handler as Close now, so the reset is followed by a logged
			// RealShutdown.
			this.CloseNowToolStripMenuItem.PerformClick();
		}

		public void InitializeSuggestBox()
		{
			// Drops any earlier phonebook control before a new one is built, so repeated calls
			// leave a single list in the panel.
			pnlPhoneBook.Controls.Clear();
			phoneBook = new ucPhoneBook();
			phoneBook.Visible = false;
			// The phonebook looks up contacts through the Manager's GetContacts method.
			phoneBook.SetContactFunction(Manager.GetContacts);
			phoneBook.PhonenumberSuggestionSizeChanged += this.PhoneBook_Resized;
			phoneBook.PhonenumberSet += this.PhoneBook_ClickedItem;
			pnlPhoneBook.Controls.Add(phoneBook);
			phoneBook.Dock = DockStyle.Fill;
			// With suggestions above, the bar docks at the bottom and the list fills the space
			// over it; otherwise the bar docks at the top.
			if (MySettingsProperty.Settings.PhonebookSuggestionsAbove)
			{
				pnlSpacer.Dock = DockStyle.Bottom;
			}
			else
			{
				pnlSpacer.Dock = DockStyle.Top;
			}
		}

		/// <summary>
		/// Computes the window size for the current suggestions and hands it to ResizeForm,
		/// starting from the current position so that the bar stays where it is.
		/// </summary>
		private void PhoneBook_Resized(object sender, PhonebookViewListChangeEventArgs e)
		{
			Rectangle location = new Rectangle(Location.X, Location.Y, Width, Height);
			
			if (e.CurrentList.Items.Count > 0)
			{
				phoneBook.Visible = true;

				if (e.CurrentList.Items.Count > 1)
				{
					if ((e.CurrentList.Items.Count <= MySettingsProperty.Settings.SuggestItemCount))
					{
						// Height is bar, plus 18, plus the row pitch times the row count: 30 + 18
						// + 17 × 5 = 133 for five rows 17 pixels apart.
						location.Height = pnlADATbase.Height + 18 + (e.CurrentList.Items[1].Position.Y - e.CurrentList.Items[0].Position.Y) * e.CurrentList.Items.Count;
					}
					else
					{
						// More rows than SuggestItemCount are capped: with 12 rows and a limit of
						// 8, the height is 30 + 18 + 17 × 8 = 184.
						location.Height = pnlADATbase.Height + 18 + (e.CurrentList.Items[1].Position.Y - e.CurrentList.Items[0].Position.Y) * MySettingsProperty.Settings.SuggestItemCount;
					}
				}
				else
				{
					// A single row gives no pitch to measure, so the phonebook's minimum height is
					// used.
					location.Height = pnlADATbase.Height + phoneBook.MinimumSize.Height;
				}

				location.Width = e.CurrentList.Width;

			}
			else
			{
				// With no suggestions the window returns to the bare bar size and the list is
				// hidden.
				location.Height = pnlADATbase.Height;
				location.Width = pnlADATbase.Width;
				HidePhoneBookSuggestions();
			}

			ResizeForm(location);
		}
		private void PhoneBook_ClickedItem(object sender, PhonebookClickEventArgs e)
		{
			if (MySettingsProperty.Settings.PhonebookDialOnClick)
			{
				// With dial-on-click set, the call starts before the number is put in the box;
				// setting the box raises TextChanged and so a new suggestion pass.
				Manager.SetupCall(e.SelectedValue, false, null);
			}
			SetPhoneNumber(e.SelectedValue);
		}

		/// <summary>
		/// Resizing keeps the form's top-left corner fixed, while docking can move the bar. The
		/// bar's screen position is measured before and after, and the form is shifted back by the
		/// difference. Growing from 30 to 133 with the bar at the bottom moves it down by 103, so
		/// the form moves up by 103 and the list opens upward.
		/// </summary>
		private void ResizeForm(int x, int y, int width, int height)
		{
			Point oldPos = PointToScreen(pnlSpacer.Location);
			Height = height;
			Width = width;
			Point newPos = PointToScreen(pnlSpacer.Location);
			Location = new Point(x - (newPos.X - oldPos.X), y - (newPos.Y - oldPos.Y));
		}
		private void ResizeForm(System.Drawing.Rectangle location)
		{
			ResizeForm(location.X, location.Y, location.Width, location.Height);
		}

		public void SetConfigLocation()
		{
			Point position;
			// Point.Empty is (0, 0), so a saved position of exactly the origin is treated as
			// unset.
			if (!MySettingsProperty.Settings.MainformPosition.IsEmpty)
			{
				position = MySettingsProperty.Settings.MainformPosition;
			}
			else
			{
				position = GetDefaultPosition();
			}

			// Only the top-left corner is tested against the union of all screens; a position left
			// on a removed monitor falls back to the default.
			if (SystemInformation.VirtualScreen.Contains(position))
			{
				Location = position;
			}
			else
			{
				Location = GetDefaultPosition();
			}
		}

		public void StartupBRIRINEX(ReadOnlyCollection<string> commandlineArguments, bool isFirstInstance)
		{
			Manager.StartupBRIRINEX(commandlineArguments, isFirstInstance);
		}

		public void ReconnectBRIRINEX()
		{
			// Reconnects only if the setting allows it, the app was connected when the loss was
			// reported, and it is still not connected.
			if (MySettingsProperty.Settings.AutoReconnectOnFailure && this.wasConnectedBeforeNetworkLoss)
			{
				if (!Manager.IsConnected())
				{
					// reconnect after connection loss.
					Manager.Connect(true);
				}
			}
		}
		public void ConnectionLostBRIRINEX()
		{
			if (Manager.IsConnected())
			{
				this.wasConnectedBeforeNetworkLoss = true;
			}
		}
		#endregion

		#region Form Closing

		private void frmBRIRINEX_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void frmBRIRINEX_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only closing by an owner form is cancelled; that case hides the window instead.
			// Every other listed reason leads to RealShutdown.
			switch (e.CloseReason)
			{
				case CloseReason.None:
					{
						e.Cancel = false;
						break;
					}
				case CloseReason.WindowsShutDown:
					{
						e.Cancel = false;
						break;
					}
				case CloseReason.MdiFormClosing:
					{
						e.Cancel = false;
						break;
					}
				case CloseReason.UserClosing:
					{
						e.Cancel = false;
						break;
					}
				case CloseReason.TaskManagerClosing:
					{
						e.Cancel = false;
						break;
					}
				case CloseReason.FormOwnerClosing:
					{
						e.Cancel = true;
						break;
					}
				case CloseReason.ApplicationExitCall: //Application.Exit was called
					{
						e.Cancel = false;
						break;
					}
			}

			if ((!e.Cancel))
			{
				RealShutdown();
			}
			else
			{
				ShowThisForm(false);
			}
		}

		/// <summary>
		/// Unlike RealShutdown, this neither disconnects nor disposes Manager; it drops the
		/// reference and exits, and any exception is swallowed.
		/// </summary>
		public void ShutdownBeforeStart()
		{
			try
			{
				if (Manager != null)
				{
					Manager = null;
				}

				CancelEventArgs ev = new CancelEventArgs();
				Application.Exit(ev);
				// Application.Exit reports through the CancelEventArgs whether an open form
				// refused to close; if one did, the process is killed.
				if (ev != null && ev.Cancel)
				{
					Process.GetCurrentProcess().Kill();
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		///     Performs a real shutdown.
		/// </summary>
		public void RealShutdown()
		{
			try
			{
				if (Manager != null)
				{
					// Disconnects before disposing so the phone-system session is closed in order;
					// Manager is then nulled so that a second call skips this block, as when
					// Application.Exit raises FormClosing again (Mono does that without a guard).
					Manager.Disconnect();
					Manager.Dispose();
					Manager = null;

					// The same exit-or-kill step as in ShutdownBeforeStart, reached only on the
					// first call because Manager is nulled above.
					CancelEventArgs ev = new CancelEventArgs();
					Application.Exit(ev);
					if (ev != null && ev.Cancel)
					{
						Process.GetCurrentProcess().Kill();
					}
				}
			}
			catch (Exception exception)
			{
				MyLogManagerProperty.LogManager.WriteEntry("Something went wrong on quiting", exception.ToString(), EventLogEntryType.Information);
			}
		}

		public bool DoDiagnosticsAndRestore()
		{
			try
			{
				// After a shutdown has nulled Manager, a new one is built and handed the menu
				// again. Only the status event is re-subscribed, since the other handlers belong
				// to the form's controls and stay attached.
				if (this.Manager == null)
				{
					Manager = new BRIRINEXManager();
					InitializeForm();
					Manager.ConnectionStatusChanged += Manager_ConnectionStatusChanged;
				}
				return Manager.DoDiagnosticsAndRestore();
			}
			catch (Exception exception)
			{
				MyLogManagerProperty.LogManager.WriteEntry("Exception while performing doDiagnosticsAndRestore()",
					exception.ToString(), EventLogEntryType.Error);
				// Any failure is logged as an error and reported as false.
				return false;
			}
		}
		#endregion

		#region Form Behaviour

		public int OpacityOnFocus
		{
			get
			{
				return this.opacityOnFocus;
			}
			set
			{
				// The new value takes effect at once, with no need to wait for a focus change.
				this.opacityOnFocus = value;
				SetOpacityOnFocusChange();
			}
		}

		public int OpacityOnNonFocus
		{
			get
			{
				return this.opacityOnNonFocus;
			}
			set
			{
				this.opacityOnNonFocus = value;
				SetOpacityOnFocusChange();
			}
		}

		/// <summary>
		///     Determines, by config value whether to show the form on program load or not.
		/// </summary>
		/// <param name="firstStart">On first start, state is determined by config value. On subsequent starts, it is always shown</param>
		/// <returns>True if shown</returns>
		public bool BringToFrontOnStart(bool firstStart = true)
		{
			bool show = (!firstStart) || Manager.BringToFrontOnStart;
			ShowThisForm(show);
			return show;
		}

		public void ShowThisForm(bool show = true)
		{
			if (show)
			{
				WindowState = FormWindowState.Normal;
				ShowInTaskbar = true;
			}
			else
			{
				// Hiding means minimizing and removing the taskbar button; the window and Manager
				// stay alive.
				WindowState = FormWindowState.Minimized;
				ShowInTaskbar = false;
			}
		}

		// ================ EVENT HANDLERS ===================

		private void frmBRIRINEX_Activated(object sender, EventArgs e)
		{
			this.SetOpacityOnFocusChange();
		}

		private void frmBRIRINEX_Deactivate(object sender, EventArgs e)
		{
			this.SetOpacityOnFocusChange();
		}

		private void tbPhoneNumber_DragOver(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.StringFormat))
			{
				// Only text can be dropped into the number box; anything else shows the no-drop
				// cursor.
				e.Effect = DragDropEffects.Move;
			}
			else
			{
				e.Effect = DragDropEffects.None;

			}
		}

		private void tbPhoneNumber_DragDrop(object sender, DragEventArgs e)
		{
			// The dropped text replaces the current selection, or goes in at the caret if nothing
			// is selected.
			tbPhoneNumber.SelectedText = e.Data.GetData(DataFormats.StringFormat).ToString();
		}

		private void tbPhoneNumber_Enter(object sender, EventArgs e)
		{
			SetOpacityOnFocusChange();
		}

		private void tbPhoneNumber_Leave(object sender, EventArgs e)
		{
			SetOpacityOnFocusChange();
		}

		public void SetOpacityOnFocusChange()
		{
			// Form.ActiveForm is application-wide, so this form counts as focused only while it is
			// the active form.
			if (ActiveForm == null || ActiveForm != this)
			{
				Opacity = OpacityOnNonFocus * 0.01;
			}
			else
			{
				Opacity = OpacityOnFocus * 0.01;
			}
		}

		#endregion
		
		#region MENU EVENT HANDLERS
		private void CloseNowToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MyLogManagerProperty.LogManager.WriteEntry("Received CloseNowToolStripMenuItem_Click() call.");
			RealShutdown();
		}

		private void ConnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.Connect(false);
		}

		private void DisconnectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.Disconnect();
		}

		private void SettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.ShowSettings();
		}

		private void HistoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.ShowCallLog();
		}

		private void DebugToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.ShowDebug();
		}
		private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.ShowAbout();
		}

		private void cbDialToolStripTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter in the menu's text box dials what it holds; Handled stops the key from going
			// on.
			if ((Conversions.ToString(e.KeyChar) == "\r"))
			{
				Manager.SetupCall(cbDialToolStripTextBox.Text, false, null);
				e.Handled = true;
			}
		}

		private void cbDialToolStripTextBox_Click(object sender, EventArgs e)
		{
			// Mono's menu takes the Enter before the box sees it and hands it on as a click of the
			// box; a mouse click into the box (Windows) comes with its mouse arguments and dials nothing.
			if (!(e is MouseEventArgs))
			{
				Manager.SetupCall(cbDialToolStripTextBox.Text, false, null);
			}
		}

		#endregion
		#region TrayManager
		private void Manager_ConnectionStatusChanged(object sender, Events.BRIRINEXStatusEventArgs e)
		{
			// The status event may come from another thread, so the update is marshalled through
			// Invoke, which waits for the UI thread. It is skipped if the form is disposed or
			// being disposed.
			if (this.cmIconMenuStrip.InvokeRequired)
			{
				FormBRIRINEX.SetConnectionStatus statusChange = ChangeConnectionState;
				if (CheckFormAvailibility(this))
				{
					Invoke(statusChange, sender, e);
				}
			}
			else
			{
				ChangeConnectionState(sender, e);

			}
		}

		private void ChangeConnectionState(object sender, Events.BRIRINEXStatusEventArgs e)
		{
			ChangeConnectionState(e.ConnectionStatus);
		}

		private void ChangeConnectionState(Enums.ApplicationStatus applicationStatus)
		{
			// Logged in, busy, ringing and in a call all count as connected; every other status
			// enables Connect and disables Disconnect.
			switch (applicationStatus)
			{
				case Enums.ApplicationStatus.LoggedIn:
				case Enums.ApplicationStatus.Busy:
				case Enums.ApplicationStatus.Ringing:
				case Enums.ApplicationStatus.InCall:
					{
						DisconnectToolStripMenuItem.Enabled = true;
						ConnectToolStripMenuItem.Enabled = false;
						btnOriginate.ContextMenuStrip = cmIconMenuStrip;
						break;
					}
				default:
					{
						DisconnectToolStripMenuItem.Enabled = false;
						ConnectToolStripMenuItem.Enabled = true;
						break;
					}
			}
		}

		private bool CheckFormAvailibility(Form formToCheck)
		{
			if ((formToCheck != null))
			{
				if ((!formToCheck.IsDisposed))
				{
					if ((!formToCheck.Disposing))
					{
						return true;
					}
				}
			}

			return false;
		}

		#endregion
		#region Form Moving events

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// Screen coordinates are used because moving the form shifts its client coordinates,
			// which would skew the next delta.
			startXY = Control.MousePosition;
			mouseDown = true;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if ((mouseDown))
			{
				// With a start of (500, 400) and the pointer now at (510, 395), the form moves 10
				// right and 5 up, and the start becomes (510, 395).
				int deltaX = Control.MousePosition.X - startXY.X;
				int deltaY = Control.MousePosition.Y - startXY.Y;

				Left += deltaX;
				Top += deltaY;
				startXY = Control.MousePosition;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			mouseDown = false;

			// Every mouse-up after load saves the position, including a plain click that did not
			// move the form.
			if ((monitorLocationChanges))
			{
				MySettingsProperty.Settings.MainformPosition = this.Location;
				Manager.SaveNewMainformLocation();
			}
		}

		private void pnlADATbase_MouseDown(object sender, MouseEventArgs e)
		{
			// The bar panel forwards its mouse events to the form's overrides, so dragging the bar
			// moves the whole window.
			this.OnMouseDown(e);
		}

		private void pnlADATbase_MouseMove(object sender, MouseEventArgs e)
		{
			this.OnMouseMove(e);
		}

		private void pnlADATbase_MouseUp(object sender, MouseEventArgs e)
		{
			this.OnMouseUp(e);
		}

		private void frmBRIRINEX_LocationChanged(object sender, EventArgs e)
		{
		}

		private void frmBRIRINEX_Resize(object sender, EventArgs e)
		{
			// Forces the size back to the 314 by 36 minimum when either side falls below it.
			if ((Size.Width < this.MinimumSize.Width | Height < MinimumSize.Height))
			{
				Size = MinimumSize;
			}


			// A minimized window also loses its taskbar button, to match ShowThisForm(false).
			if ((WindowState.Equals(FormWindowState.Minimized)))
			{
				ShowThisForm(false);
			}
		}

		#endregion
		
		#region Miscellaneous
		public Point GetDefaultPosition()
		{
			Point defaultPoint = new Point();
			// The default position puts the minimum-high bar in the bottom-right corner of the
			// primary screen's working area; its width is the bar's own, which font scaling may
			// make wider than the minimum.
			defaultPoint.X = Screen.PrimaryScreen.WorkingArea.Right - Width;
			defaultPoint.Y = Screen.PrimaryScreen.WorkingArea.Bottom - MinimumSize.Height;
			return defaultPoint;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// While not minimized, the style is replaced rather than extended, leaving only
				// the minimize box, child clipping and system menu, with double-click messages
				// enabled for the class.
				if ((!this.WindowState.Equals(FormWindowState.Minimized)))
				{
					cp.Style = (WS_MINIMIZEBOX + WS_CLIPCHILDREN + (WS_SYSMENU));
					cp.ClassStyle = (CS_DBLCLKS);
				}

				return cp;
			}
		}
		#endregion


		#region Events

		/// <summary>
		/// Lets ChangeConnectionState be passed to Invoke when a status change arrives off the UI
		/// thread.
		/// </summary>
		public delegate void SetConnectionStatus(object sender, Events.BRIRINEXStatusEventArgs e);

		#endregion

		// ========= DIALING =============

		public void SetPhoneNumber(string nameOrNumber)
		{
			tbPhoneNumber.Text = nameOrNumber;
			// Starting the selection at the text length puts the caret at the end with nothing
			// selected.
			tbPhoneNumber.Select(tbPhoneNumber.Text.Length, tbPhoneNumber.Text.Length);
		}



		private void HidePhoneBookSuggestions()
		{
			phoneBook.Visible = false;
		}


		// ============= SUGGESTIONS =======================

		private void tbPhoneNumber_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					{
						// With suggestions showing, Return takes the selected entry into the box
						// without dialing. The list is hidden after SetPhoneNumber, because
						// setting the text shows it again; a second Return then dials.
						if (phoneBook.Visible == true)
						{
							string phonenumber;
							phonenumber = phoneBook.GetSelectedValue();
							if (!string.IsNullOrEmpty(phonenumber))
							{
								SetPhoneNumber(phonenumber);
							}

							HidePhoneBookSuggestions();
						}
						else
						{
							Manager.SetupCall(tbPhoneNumber.Text, false, null);
						}

						e.Handled = true;
						break;

					}

				case Keys.Escape:
					{
						// Escape works in steps: first it hides the list, then it clears the box,
						// and on an empty box it hides the dialer.
						if (phoneBook.Visible)
						{
							HidePhoneBookSuggestions();
						}
						else if (string.IsNullOrEmpty(tbPhoneNumber.Text))
						{
							// The textfield was already clear, so hide the Form
							Manager.HideBRIRINEX();
						}
						else
						{
							// Clear the number
							tbPhoneNumber.Clear();
						}

						break;

					}

				case Keys.Down:
					{
						if (phoneBook.Visible == true)
						{
							phoneBook.suggest_down();
							e.Handled = true;
						}

						break;

					}

				case Keys.Up:
					{
						if (phoneBook.Visible == true)
						{
							phoneBook.suggest_up();
							e.Handled = true;
						}

						break;

					}

				case Keys.Tab:
					{
						// Tab moves through suggestions only while they show, with Shift passed
						// along for direction.
						if (phoneBook.Visible == true)
						{
							phoneBook.suggest_tab(e.Shift);
							e.Handled = true;
						}

						break;
					}
			}
		}

		private void tbPhoneNumber_TextChanged(object sender, EventArgs e)
		{
			// Text of only whitespace counts as empty and hides the list; any other text shows it
			// and re-queries with the untrimmed text.
			if (string.IsNullOrEmpty(this.tbPhoneNumber.Text.Trim()))
			{
				if ((phoneBook.Visible == true))
				{
					HidePhoneBookSuggestions();
				}
			}
			else
			{
				if ((phoneBook.Visible == false))
				{
					phoneBook.Visible = true;
				}

				phoneBook.DoSuggest(this.tbPhoneNumber.Text);
			}

			// Focus is put back in the number box after each change.
			tbPhoneNumber.Select();
		}

		private void btnOriginate_Click(object sender, EventArgs e)
		{
			Manager.SetupCall(tbPhoneNumber.Text, false, null);
		}

		/// <summary>
		/// Acts on the project's default FormBRIRINEX instance. The designer's About text holds a
		/// {0} placeholder that the first call fills with the product name, so later calls leave
		/// the text unchanged.
		/// </summary>
		public static void UpdateContextMenu()
		{
			My.MyProject.Forms.FormBRIRINEX.HistoryToolStripMenuItem.Visible =
				MySettingsProperty.Settings.ShowHistoryWindow;

			My.MyProject.Forms.FormBRIRINEX.AboutToolStripMenuItem.Text =
				string.Format(My.MyProject.Forms.FormBRIRINEX.AboutToolStripMenuItem.Text, Application.ProductName);

		}

		private global::System.Windows.Forms.ToolStripMenuItem resetAllSettingsToolStripMenuItem;
	}

}
