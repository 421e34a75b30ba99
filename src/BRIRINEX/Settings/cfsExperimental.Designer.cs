namespace BRIRINEX.Settings
{
	using System.Drawing;
	using System.Windows.Forms;

	public partial class cfsExperimental
	{
		internal CheckBox cbShowIncomming;
		internal CheckBox cbShowOutgoing;
		internal CheckBox cbEnableHistoryWindow;
		internal GroupBox gbHistorySettings;
		internal LinkLabel lblConfigFile;
		internal GroupBox gbBackwardCompatibilty;
		internal CheckBox cbSelfOriginatingDials;

		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.cbShowIncomming = new CheckBox();
			this.cbShowOutgoing = new CheckBox();
			this.cbEnableHistoryWindow = new CheckBox();
			this.gbHistorySettings = new GroupBox();
			this.lblConfigFile = new LinkLabel();
			this.gbBackwardCompatibilty = new GroupBox();
			this.cbSelfOriginatingDials = new CheckBox();
			this.gbHistorySettings.SuspendLayout();
			this.gbBackwardCompatibilty.SuspendLayout();
			this.SuspendLayout();
			//
			// cbShowIncomming
			//
			this.cbShowIncomming.AutoSize = true;
			this.cbShowIncomming.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbShowIncomming.Location = new Point(6, 20);
			this.cbShowIncomming.Name = "cbShowIncomming";
			this.cbShowIncomming.Size = new Size(130, 17);
			this.cbShowIncomming.TabIndex = 4;
			this.cbShowIncomming.Text = "Show incomming calls";
			this.cbShowIncomming.UseVisualStyleBackColor = true;
			//
			// cbShowOutgoing
			//
			this.cbShowOutgoing.AutoSize = true;
			this.cbShowOutgoing.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbShowOutgoing.Location = new Point(6, 43);
			this.cbShowOutgoing.Name = "cbShowOutgoing";
			this.cbShowOutgoing.Size = new Size(121, 17);
			this.cbShowOutgoing.TabIndex = 5;
			this.cbShowOutgoing.Text = "Show outgoing calls";
			this.cbShowOutgoing.UseVisualStyleBackColor = true;
			//
			// cbEnableHistoryWindow
			//
			this.cbEnableHistoryWindow.AutoSize = true;
			this.cbEnableHistoryWindow.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbEnableHistoryWindow.Location = new Point(3, 3);
			this.cbEnableHistoryWindow.Name = "cbEnableHistoryWindow";
			this.cbEnableHistoryWindow.Size = new Size(131, 17);
			this.cbEnableHistoryWindow.TabIndex = 6;
			this.cbEnableHistoryWindow.Text = "Enable history window";
			this.cbEnableHistoryWindow.UseVisualStyleBackColor = true;
			//
			// gbHistorySettings
			//
			this.gbHistorySettings.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbHistorySettings.Controls.Add(this.cbShowOutgoing);
			this.gbHistorySettings.Controls.Add(this.cbShowIncomming);
			this.gbHistorySettings.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.gbHistorySettings.Location = new Point(3, 26);
			this.gbHistorySettings.Name = "gbHistorySettings";
			this.gbHistorySettings.Size = new Size(414, 71);
			this.gbHistorySettings.TabIndex = 7;
			this.gbHistorySettings.TabStop = false;
			this.gbHistorySettings.Text = "History window options";
			//
			// lblConfigFile
			//
			this.lblConfigFile.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.lblConfigFile.AutoSize = true;
			this.lblConfigFile.Location = new Point(0, 263);
			this.lblConfigFile.Name = "lblConfigFile";
			this.lblConfigFile.Size = new Size(120, 13);
			this.lblConfigFile.TabIndex = 8;
			this.lblConfigFile.TabStop = true;
			this.lblConfigFile.Text = "Open database location";
			this.lblConfigFile.Visible = false;
			//
			// gbBackwardCompatibilty
			//
			this.gbBackwardCompatibilty.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.gbBackwardCompatibilty.Controls.Add(this.cbSelfOriginatingDials);
			this.gbBackwardCompatibilty.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			this.gbBackwardCompatibilty.Location = new Point(3, 103);
			this.gbBackwardCompatibilty.Name = "gbBackwardCompatibilty";
			this.gbBackwardCompatibilty.Size = new Size(414, 71);
			this.gbBackwardCompatibilty.TabIndex = 7;
			this.gbBackwardCompatibilty.TabStop = false;
			this.gbBackwardCompatibilty.Text = "Backward compatibility";
			//
			// cbSelfOriginatingDials
			//
			this.cbSelfOriginatingDials.AutoSize = true;
			this.cbSelfOriginatingDials.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
			this.cbSelfOriginatingDials.Location = new Point(6, 20);
			this.cbSelfOriginatingDials.Name = "cbSelfOriginatingDials";
			this.cbSelfOriginatingDials.Size = new Size(228, 17);
			this.cbSelfOriginatingDials.TabIndex = 4;
			this.cbSelfOriginatingDials.Text = "Use self originating dials (fix for old phones)";
			this.cbSelfOriginatingDials.UseVisualStyleBackColor = true;
			//
			// cfsExperimental
			//
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblConfigFile);
			this.Controls.Add(this.gbBackwardCompatibilty);
			this.Controls.Add(this.gbHistorySettings);
			this.Controls.Add(this.cbEnableHistoryWindow);
			this.Name = "cfsExperimental";
			this.Size = new Size(420, 280);
			this.gbHistorySettings.ResumeLayout(false);
			this.gbHistorySettings.PerformLayout();
			this.gbBackwardCompatibilty.ResumeLayout(false);
			this.gbBackwardCompatibilty.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
