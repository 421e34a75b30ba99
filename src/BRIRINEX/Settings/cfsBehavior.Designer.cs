namespace BRIRINEX.Settings
{
	using System.Drawing;
	using System.Windows.Forms;

	public partial class cfsBehavior
	{
		internal GroupBox gbConnection;
		internal CheckBox cbAutoConnectOnStartup;
		internal CheckBox cbAutoConnectOnCalling;
		internal CheckBox cbAutoReconnectOnFailure;
		internal GroupBox gbCalls;
		internal Label lblDefaultCalloutAccount;
		internal ComboBox cboDefaultCalloutAccount;
		internal CheckBox cbAutoPickupOnDial;
		internal CheckBox cbOnlyOwnExtensionEvents;
		internal GroupBox gbNotifications;
		internal Label lblDefaultBalloonTimeout;
		internal NumericUpDown nudDefaultBalloonTimeout;
		internal CheckBox cbPopupBLFonActivity;

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.gbConnection = new GroupBox();
			this.cbAutoConnectOnStartup = new CheckBox();
			this.cbAutoConnectOnCalling = new CheckBox();
			this.cbAutoReconnectOnFailure = new CheckBox();
			this.gbCalls = new GroupBox();
			this.lblDefaultCalloutAccount = new Label();
			this.cboDefaultCalloutAccount = new ComboBox();
			this.cbAutoPickupOnDial = new CheckBox();
			this.cbOnlyOwnExtensionEvents = new CheckBox();
			this.gbNotifications = new GroupBox();
			this.lblDefaultBalloonTimeout = new Label();
			this.nudDefaultBalloonTimeout = new NumericUpDown();
			this.cbPopupBLFonActivity = new CheckBox();
			this.gbConnection.SuspendLayout();
			this.gbCalls.SuspendLayout();
			this.gbNotifications.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.nudDefaultBalloonTimeout).BeginInit();
			this.SuspendLayout();
			//
			// cbAutoConnectOnStartup
			//
			this.cbAutoConnectOnStartup.AutoSize = true;
			this.cbAutoConnectOnStartup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbAutoConnectOnStartup.Location = new Point(6, 20);
			this.cbAutoConnectOnStartup.Name = "cbAutoConnectOnStartup";
			this.cbAutoConnectOnStartup.Size = new Size(117, 17);
			this.cbAutoConnectOnStartup.TabIndex = 0;
			this.cbAutoConnectOnStartup.Text = "Connect on startup";
			this.cbAutoConnectOnStartup.UseVisualStyleBackColor = true;
			//
			// cbAutoConnectOnCalling
			//
			this.cbAutoConnectOnCalling.AutoSize = true;
			this.cbAutoConnectOnCalling.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbAutoConnectOnCalling.Location = new Point(6, 43);
			this.cbAutoConnectOnCalling.Name = "cbAutoConnectOnCalling";
			this.cbAutoConnectOnCalling.Size = new Size(209, 17);
			this.cbAutoConnectOnCalling.TabIndex = 1;
			this.cbAutoConnectOnCalling.Text = "Connect when dialing while disconnected";
			this.cbAutoConnectOnCalling.UseVisualStyleBackColor = true;
			//
			// cbAutoReconnectOnFailure
			//
			this.cbAutoReconnectOnFailure.AutoSize = true;
			this.cbAutoReconnectOnFailure.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbAutoReconnectOnFailure.Location = new Point(6, 66);
			this.cbAutoReconnectOnFailure.Name = "cbAutoReconnectOnFailure";
			this.cbAutoReconnectOnFailure.Size = new Size(168, 17);
			this.cbAutoReconnectOnFailure.TabIndex = 2;
			this.cbAutoReconnectOnFailure.Text = "Reconnect after a lost connection";
			this.cbAutoReconnectOnFailure.UseVisualStyleBackColor = true;
			//
			// gbConnection
			//
			this.gbConnection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbConnection.Controls.Add(this.cbAutoConnectOnStartup);
			this.gbConnection.Controls.Add(this.cbAutoConnectOnCalling);
			this.gbConnection.Controls.Add(this.cbAutoReconnectOnFailure);
			this.gbConnection.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.gbConnection.Location = new Point(3, 3);
			this.gbConnection.Name = "gbConnection";
			this.gbConnection.Size = new Size(414, 92);
			this.gbConnection.TabIndex = 0;
			this.gbConnection.TabStop = false;
			this.gbConnection.Text = "Connection";
			//
			// lblDefaultCalloutAccount
			//
			this.lblDefaultCalloutAccount.AutoSize = true;
			this.lblDefaultCalloutAccount.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblDefaultCalloutAccount.Location = new Point(6, 23);
			this.lblDefaultCalloutAccount.Name = "lblDefaultCalloutAccount";
			this.lblDefaultCalloutAccount.Size = new Size(105, 13);
			this.lblDefaultCalloutAccount.TabIndex = 0;
			this.lblDefaultCalloutAccount.Text = "Account for dialing:";
			//
			// cboDefaultCalloutAccount
			//
			this.cboDefaultCalloutAccount.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboDefaultCalloutAccount.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cboDefaultCalloutAccount.Location = new Point(186, 20);
			this.cboDefaultCalloutAccount.Name = "cboDefaultCalloutAccount";
			this.cboDefaultCalloutAccount.Size = new Size(220, 21);
			this.cboDefaultCalloutAccount.TabIndex = 1;
			//
			// cbAutoPickupOnDial
			//
			this.cbAutoPickupOnDial.AutoSize = true;
			this.cbAutoPickupOnDial.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbAutoPickupOnDial.Location = new Point(6, 47);
			this.cbAutoPickupOnDial.Name = "cbAutoPickupOnDial";
			this.cbAutoPickupOnDial.Size = new Size(227, 17);
			this.cbAutoPickupOnDial.TabIndex = 2;
			this.cbAutoPickupOnDial.Text = "Let the own phone answer itself when dialing";
			this.cbAutoPickupOnDial.UseVisualStyleBackColor = true;
			//
			// cbOnlyOwnExtensionEvents
			//
			this.cbOnlyOwnExtensionEvents.AutoSize = true;
			this.cbOnlyOwnExtensionEvents.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbOnlyOwnExtensionEvents.Location = new Point(6, 70);
			this.cbOnlyOwnExtensionEvents.Name = "cbOnlyOwnExtensionEvents";
			this.cbOnlyOwnExtensionEvents.Size = new Size(205, 17);
			this.cbOnlyOwnExtensionEvents.TabIndex = 3;
			this.cbOnlyOwnExtensionEvents.Text = "Only handle calls of the own extension";
			this.cbOnlyOwnExtensionEvents.UseVisualStyleBackColor = true;
			//
			// gbCalls
			//
			this.gbCalls.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbCalls.Controls.Add(this.lblDefaultCalloutAccount);
			this.gbCalls.Controls.Add(this.cboDefaultCalloutAccount);
			this.gbCalls.Controls.Add(this.cbAutoPickupOnDial);
			this.gbCalls.Controls.Add(this.cbOnlyOwnExtensionEvents);
			this.gbCalls.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.gbCalls.Location = new Point(3, 101);
			this.gbCalls.Name = "gbCalls";
			this.gbCalls.Size = new Size(414, 96);
			this.gbCalls.TabIndex = 1;
			this.gbCalls.TabStop = false;
			this.gbCalls.Text = "Calls";
			//
			// lblDefaultBalloonTimeout
			//
			this.lblDefaultBalloonTimeout.AutoSize = true;
			this.lblDefaultBalloonTimeout.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.lblDefaultBalloonTimeout.Location = new Point(6, 22);
			this.lblDefaultBalloonTimeout.Name = "lblDefaultBalloonTimeout";
			this.lblDefaultBalloonTimeout.Size = new Size(160, 13);
			this.lblDefaultBalloonTimeout.TabIndex = 0;
			this.lblDefaultBalloonTimeout.Text = "Show call messages for (seconds):";
			//
			// nudDefaultBalloonTimeout
			//
			this.nudDefaultBalloonTimeout.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.nudDefaultBalloonTimeout.Location = new Point(186, 20);
			this.nudDefaultBalloonTimeout.Maximum = new decimal(3600);
			this.nudDefaultBalloonTimeout.Minimum = new decimal(1);
			this.nudDefaultBalloonTimeout.Name = "nudDefaultBalloonTimeout";
			this.nudDefaultBalloonTimeout.Size = new Size(65, 20);
			this.nudDefaultBalloonTimeout.TabIndex = 1;
			this.nudDefaultBalloonTimeout.Value = new decimal(15);
			//
			// cbPopupBLFonActivity
			//
			this.cbPopupBLFonActivity.AutoSize = true;
			this.cbPopupBLFonActivity.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbPopupBLFonActivity.Location = new Point(6, 46);
			this.cbPopupBLFonActivity.Name = "cbPopupBLFonActivity";
			this.cbPopupBLFonActivity.Size = new Size(264, 17);
			this.cbPopupBLFonActivity.TabIndex = 2;
			this.cbPopupBLFonActivity.Text = "Show the panel of watched extensions on activity";
			this.cbPopupBLFonActivity.UseVisualStyleBackColor = true;
			//
			// gbNotifications
			//
			this.gbNotifications.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbNotifications.Controls.Add(this.lblDefaultBalloonTimeout);
			this.gbNotifications.Controls.Add(this.nudDefaultBalloonTimeout);
			this.gbNotifications.Controls.Add(this.cbPopupBLFonActivity);
			this.gbNotifications.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.gbNotifications.Location = new Point(3, 203);
			this.gbNotifications.Name = "gbNotifications";
			this.gbNotifications.Size = new Size(414, 72);
			this.gbNotifications.TabIndex = 2;
			this.gbNotifications.TabStop = false;
			this.gbNotifications.Text = "Notifications";
			//
			// cfsBehavior
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.gbNotifications);
			this.Controls.Add(this.gbCalls);
			this.Controls.Add(this.gbConnection);
			this.Name = "cfsBehavior";
			this.Size = new Size(420, 280);
			this.gbConnection.ResumeLayout(false);
			this.gbConnection.PerformLayout();
			this.gbCalls.ResumeLayout(false);
			this.gbCalls.PerformLayout();
			this.gbNotifications.ResumeLayout(false);
			this.gbNotifications.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.nudDefaultBalloonTimeout).EndInit();
			this.ResumeLayout(false);
		}
	}
}
