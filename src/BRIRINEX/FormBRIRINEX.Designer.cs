namespace BRIRINEX
{

	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated]
	public partial class FormBRIRINEX : global::System.Windows.Forms.Form
	{

		[global::System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if ((disposing && (components != null)))
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		[global::System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.btnOriginate = new global::System.Windows.Forms.Button();
			this.cmIconMenuStrip = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.AboutToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator4 = new global::System.Windows.Forms.ToolStripSeparator();
			this.DebugToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.HistoryToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.SettingsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator3 = new global::System.Windows.Forms.ToolStripSeparator();
			this.cbDialToolStripTextBox = new global::System.Windows.Forms.ToolStripTextBox();
			this.ToolStripSeparator2 = new global::System.Windows.Forms.ToolStripSeparator();
			this.DisconnectToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.ConnectToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.resetAllSettingsToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.CloseNowToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
			this.pnlADATbase = new global::System.Windows.Forms.Panel();
			this.pictureBoxHandle = new global::System.Windows.Forms.PictureBox();
			this.tbPhoneNumber = new global::BRIRINEX.NoTabTextBox();
			this.pnlPhoneBook = new global::System.Windows.Forms.Panel();
			this.pnlSpacer = new global::System.Windows.Forms.Panel();
			this.cmIconMenuStrip.SuspendLayout();
			this.pnlADATbase.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxHandle)).BeginInit();
			this.pnlSpacer.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOriginate
			// 
			this.btnOriginate.Anchor = (((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.btnOriginate.BackColor = global::System.Drawing.Color.Black;
			this.btnOriginate.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
			this.btnOriginate.ContextMenuStrip = this.cmIconMenuStrip;
			this.btnOriginate.FlatStyle = global::System.Windows.Forms.FlatStyle.Flat;
			this.btnOriginate.ForeColor = global::System.Drawing.Color.Black;
			this.btnOriginate.Location = new global::System.Drawing.Point(276, 0);
			this.btnOriginate.Margin = new global::System.Windows.Forms.Padding(0);
			this.btnOriginate.Name = "btnOriginate";
			this.btnOriginate.Size = new global::System.Drawing.Size(30, 30);
			this.btnOriginate.TabIndex = 0;
			this.btnOriginate.UseVisualStyleBackColor = false;
			// 
			// cmIconMenuStrip
			// 
			this.cmIconMenuStrip.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] { this.AboutToolStripMenuItem, this.ToolStripSeparator4, this.DebugToolStripMenuItem, this.HistoryToolStripMenuItem, this.SettingsToolStripMenuItem, this.ToolStripSeparator3, this.cbDialToolStripTextBox, this.ToolStripSeparator2, this.DisconnectToolStripMenuItem, this.ConnectToolStripMenuItem, this.ToolStripSeparator1, this.resetAllSettingsToolStripMenuItem, this.CloseNowToolStripMenuItem });
			this.cmIconMenuStrip.Name = "cmIconMenuStrip";
			this.cmIconMenuStrip.Size = new global::System.Drawing.Size(162, 229);
			// 
			// AboutToolStripMenuItem
			// 
			this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
			this.AboutToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.AboutToolStripMenuItem.Text = "About {0}...";
			// 
			// ToolStripSeparator4
			// 
			this.ToolStripSeparator4.Name = "ToolStripSeparator4";
			this.ToolStripSeparator4.Size = new global::System.Drawing.Size(158, 6);
			// 
			// DebugToolStripMenuItem
			// 
			this.DebugToolStripMenuItem.Name = "DebugToolStripMenuItem";
			this.DebugToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.DebugToolStripMenuItem.Text = "Debug...";
			this.DebugToolStripMenuItem.Visible = false;
			// 
			// HistoryToolStripMenuItem
			// 
			this.HistoryToolStripMenuItem.Name = "HistoryToolStripMenuItem";
			this.HistoryToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.HistoryToolStripMenuItem.Text = "History...";
			this.HistoryToolStripMenuItem.Visible = false;
			// 
			// SettingsToolStripMenuItem
			// 
			this.SettingsToolStripMenuItem.Name = "SettingsToolStripMenuItem";
			this.SettingsToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.SettingsToolStripMenuItem.Text = "Settings...";
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			this.ToolStripSeparator3.Size = new global::System.Drawing.Size(158, 6);
			// 
			// cbDialToolStripTextBox
			// 
			this.cbDialToolStripTextBox.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.cbDialToolStripTextBox.Font = new global::System.Drawing.Font("Segoe UI", 9F);
			this.cbDialToolStripTextBox.Name = "cbDialToolStripTextBox";
			this.cbDialToolStripTextBox.Size = new global::System.Drawing.Size(100, 23);
			this.cbDialToolStripTextBox.ToolTipText = "Type a phonenumber and press [ENTER]";
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			this.ToolStripSeparator2.Size = new global::System.Drawing.Size(158, 6);
			// 
			// DisconnectToolStripMenuItem
			// 
			this.DisconnectToolStripMenuItem.Enabled = false;
			this.DisconnectToolStripMenuItem.Name = "DisconnectToolStripMenuItem";
			this.DisconnectToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.DisconnectToolStripMenuItem.Text = "Disconnect";
			// 
			// ConnectToolStripMenuItem
			// 
			this.ConnectToolStripMenuItem.Name = "ConnectToolStripMenuItem";
			this.ConnectToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.ConnectToolStripMenuItem.Text = "Connect";
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			this.ToolStripSeparator1.Size = new global::System.Drawing.Size(158, 6);
			// 
			// resetAllSettingsToolStripMenuItem
			// 
			this.resetAllSettingsToolStripMenuItem.Name = "resetAllSettingsToolStripMenuItem";
			this.resetAllSettingsToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.resetAllSettingsToolStripMenuItem.Text = "Reset all settings";
			// 
			// CloseNowToolStripMenuItem
			// 
			this.CloseNowToolStripMenuItem.Name = "CloseNowToolStripMenuItem";
			this.CloseNowToolStripMenuItem.Size = new global::System.Drawing.Size(161, 22);
			this.CloseNowToolStripMenuItem.Text = "&Close now";
			// 
			// pnlADATbase
			// 
			this.pnlADATbase.Controls.Add(this.pictureBoxHandle);
			this.pnlADATbase.Controls.Add(this.tbPhoneNumber);
			this.pnlADATbase.Controls.Add(this.btnOriginate);
			this.pnlADATbase.Dock = global::System.Windows.Forms.DockStyle.Left;
			this.pnlADATbase.Location = new global::System.Drawing.Point(0, 0);
			this.pnlADATbase.Name = "pnlADATbase";
			this.pnlADATbase.Size = new global::System.Drawing.Size(314, 30);
			this.pnlADATbase.TabIndex = 2;
			// 
			// pictureBoxHandle
			// 
			this.pictureBoxHandle.Anchor = (((global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxHandle.BackColor = global::System.Drawing.Color.Transparent;
			this.pictureBoxHandle.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
			this.pictureBoxHandle.Cursor = global::System.Windows.Forms.Cursors.SizeAll;
			this.pictureBoxHandle.InitialImage = null;
			this.pictureBoxHandle.Location = new global::System.Drawing.Point(304, 0);
			this.pictureBoxHandle.Name = "pictureBoxHandle";
			this.pictureBoxHandle.Size = new global::System.Drawing.Size(10, 30);
			this.pictureBoxHandle.TabIndex = 1;
			this.pictureBoxHandle.TabStop = false;
			// 
			// tbPhoneNumber
			// 
			this.tbPhoneNumber.AcceptsTab = true;
			this.tbPhoneNumber.AllowDrop = true;
			this.tbPhoneNumber.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left) | global::System.Windows.Forms.AnchorStyles.Right))));
			this.tbPhoneNumber.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
			this.tbPhoneNumber.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 20F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
			this.tbPhoneNumber.Location = new global::System.Drawing.Point(0, 0);
			this.tbPhoneNumber.Margin = new global::System.Windows.Forms.Padding(0);
			this.tbPhoneNumber.MaximumSize = new global::System.Drawing.Size(276, 30);
			this.tbPhoneNumber.MinimumSize = new global::System.Drawing.Size(276, 30);
			this.tbPhoneNumber.Name = "tbPhoneNumber";
			this.tbPhoneNumber.Size = new global::System.Drawing.Size(276, 30);
			this.tbPhoneNumber.TabIndex = 1;
			// 
			// pnlPhoneBook
			// 
			this.pnlPhoneBook.Dock = global::System.Windows.Forms.DockStyle.Fill;
			this.pnlPhoneBook.Location = new global::System.Drawing.Point(0, 0);
			this.pnlPhoneBook.Name = "pnlPhoneBook";
			this.pnlPhoneBook.Size = new global::System.Drawing.Size(394, 190);
			this.pnlPhoneBook.TabIndex = 6;
			// 
			// pnlSpacer
			// 
			this.pnlSpacer.Controls.Add(this.pnlADATbase);
			this.pnlSpacer.Dock = global::System.Windows.Forms.DockStyle.Bottom;
			this.pnlSpacer.Location = new global::System.Drawing.Point(0, 190);
			this.pnlSpacer.Name = "pnlSpacer";
			this.pnlSpacer.Size = new global::System.Drawing.Size(394, 30);
			this.pnlSpacer.TabIndex = 7;
			// 
			// FormBRIRINEX
			// 
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = global::System.Drawing.Color.Fuchsia;
			this.ClientSize = new global::System.Drawing.Size(394, 220);
			this.Controls.Add(this.pnlPhoneBook);
			this.Controls.Add(this.pnlSpacer);
			this.DoubleBuffered = true;
			this.FormBorderStyle = global::System.Windows.Forms.FormBorderStyle.None;
			this.MinimumSize = new global::System.Drawing.Size(314, 36);
			this.Name = "FormBRIRINEX";
			this.StartPosition = global::System.Windows.Forms.FormStartPosition.Manual;
			this.TransparencyKey = global::System.Drawing.Color.Fuchsia;
			this.cmIconMenuStrip.ResumeLayout(false);
			this.cmIconMenuStrip.PerformLayout();
			this.pnlADATbase.ResumeLayout(false);
			this.pnlADATbase.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.pictureBoxHandle)).EndInit();
			this.pnlSpacer.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		internal global::System.Windows.Forms.Button btnOriginate;
		public global::BRIRINEX.NoTabTextBox tbPhoneNumber;
		internal global::System.Windows.Forms.Panel pnlADATbase;
		private global::System.Windows.Forms.ContextMenuStrip cmIconMenuStrip;
		private global::System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
		private global::System.Windows.Forms.ToolStripMenuItem DebugToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem HistoryToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem SettingsToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
		private global::System.Windows.Forms.ToolStripTextBox cbDialToolStripTextBox;
		private global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private global::System.Windows.Forms.ToolStripMenuItem DisconnectToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripMenuItem ConnectToolStripMenuItem;
		private global::System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private global::System.Windows.Forms.ToolStripMenuItem CloseNowToolStripMenuItem;
		internal global::System.Windows.Forms.PictureBox pictureBoxHandle;
		internal global::System.Windows.Forms.Panel pnlPhoneBook;
		internal global::System.Windows.Forms.Panel pnlSpacer;
		private global::System.ComponentModel.IContainer components;
	}

}
