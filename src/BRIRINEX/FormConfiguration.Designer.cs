using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BRIRINEX.My;
using BRIRINEX.My.Resources;
using BRIRINEX.Events;
using BRIRINEX.Settings;

namespace BRIRINEX
{
	[DesignerGenerated()]
	public partial class FormConfiguration : Form
	{

		// User overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		// Variabele is vereist voor de Windows Form-Designer.
		private System.ComponentModel.IContainer components;

		// HOGE OPMERKING: De volgende procedure is vereist voor de Windows Form-ontwerpfunctie.
		// Deze kan gewijzigd worden in Windows Form-ontwerpfunctie.
		// Gebruik niet de code-editor voor wijzigingen.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.settingsMenu = new System.Windows.Forms.TreeView();
			this.pnlSettings = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnSaveClose = new System.Windows.Forms.Button();
			this.lblConfigHeader = new System.Windows.Forms.Label();
			this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
			this.lblConfigFile = new System.Windows.Forms.LinkLabel();
			this.Panel1 = new System.Windows.Forms.Panel();
			this.PictureBox1 = new System.Windows.Forms.PictureBox();
			this.ttToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lblOpenDir = new System.Windows.Forms.LinkLabel();
			this.FlowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
			this.FlowLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			//settingsMenu
			//
			this.settingsMenu.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.settingsMenu.Location = new System.Drawing.Point(4, 3);
			this.settingsMenu.Name = "settingsMenu";
			this.settingsMenu.Size = new System.Drawing.Size(178, 262);
			this.settingsMenu.TabIndex = 6;
			//
			//pnlSettings
			//
			this.pnlSettings.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.pnlSettings.BackColor = System.Drawing.SystemColors.Control;
			this.pnlSettings.Location = new System.Drawing.Point(188, 52);
			this.pnlSettings.Name = "pnlSettings";
			this.pnlSettings.Size = new System.Drawing.Size(420, 355);
			this.pnlSettings.TabIndex = 0;
			//
			//btnCancel
			//
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(533, 413);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			//
			//btnSaveClose
			//
			this.btnSaveClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnSaveClose.Enabled = false;
			this.btnSaveClose.Location = new System.Drawing.Point(417, 413);
			this.btnSaveClose.Name = "btnSaveClose";
			this.btnSaveClose.Size = new System.Drawing.Size(110, 23);
			this.btnSaveClose.TabIndex = 1;
			this.btnSaveClose.Text = "Save && close";
			this.btnSaveClose.UseVisualStyleBackColor = true;
			//
			//lblConfigHeader
			//
			this.lblConfigHeader.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblConfigHeader.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.lblConfigHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblConfigHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 14f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.lblConfigHeader.ForeColor = System.Drawing.Color.White;
			this.lblConfigHeader.Location = new System.Drawing.Point(191, 3);
			this.lblConfigHeader.Name = "lblConfigHeader";
			this.lblConfigHeader.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.lblConfigHeader.Size = new System.Drawing.Size(414, 46);
			this.lblConfigHeader.TabIndex = 5;
			this.lblConfigHeader.Text = "Application Configuration";
			this.lblConfigHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			//RichTextBox1
			//
			this.RichTextBox1.BackColor = System.Drawing.SystemColors.Window;
			this.RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.RichTextBox1.Cursor = System.Windows.Forms.Cursors.No;
			this.RichTextBox1.Location = new System.Drawing.Point(0, 95);
			this.RichTextBox1.Name = "RichTextBox1";
			this.RichTextBox1.ReadOnly = true;
			this.RichTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.RichTextBox1.Size = new System.Drawing.Size(90, 45);
			this.RichTextBox1.TabIndex = 0;
			this.RichTextBox1.TabStop = false;
			this.RichTextBox1.Text = "(No help message available)";
			this.RichTextBox1.Visible = false;
			//
			//lblConfigFile
			//
			this.lblConfigFile.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblConfigFile.AutoSize = true;
			this.lblConfigFile.Location = new System.Drawing.Point(3, 0);
			this.lblConfigFile.Name = "lblConfigFile";
			this.lblConfigFile.Size = new System.Drawing.Size(137, 13);
			this.lblConfigFile.TabIndex = 4;
			this.lblConfigFile.TabStop = true;
			this.lblConfigFile.Text = "Open configuration location";
			//
			//Panel1
			//
			this.Panel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.Panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Panel1.Controls.Add(this.PictureBox1);
			this.Panel1.Controls.Add(this.RichTextBox1);
			this.Panel1.Location = new System.Drawing.Point(4, 265);
			this.Panel1.Name = "Panel1";
			this.Panel1.Size = new System.Drawing.Size(178, 142);
			this.Panel1.TabIndex = 5;
			//
			//PictureBox1
			//
			this.PictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.PictureBox1.Location = new System.Drawing.Point(0, 0);
			this.PictureBox1.Name = "PictureBox1";
			this.PictureBox1.Size = new System.Drawing.Size(176, 140);
			this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox1.TabIndex = 1;
			this.PictureBox1.TabStop = false;
			//
			//lblOpenDir
			//
			this.lblOpenDir.AutoSize = true;
			this.lblOpenDir.Location = new System.Drawing.Point(146, 0);
			this.lblOpenDir.Name = "lblOpenDir";
			this.lblOpenDir.Size = new System.Drawing.Size(125, 13);
			this.lblOpenDir.TabIndex = 7;
			this.lblOpenDir.TabStop = true;
			this.lblOpenDir.Text = "Open installation location";
			//
			//FlowLayoutPanel1
			//
			this.FlowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.FlowLayoutPanel1.Controls.Add(this.lblConfigFile);
			this.FlowLayoutPanel1.Controls.Add(this.lblOpenDir);
			this.FlowLayoutPanel1.Location = new System.Drawing.Point(-1, 416);
			this.FlowLayoutPanel1.Name = "FlowLayoutPanel1";
			this.FlowLayoutPanel1.Size = new System.Drawing.Size(294, 20);
			this.FlowLayoutPanel1.TabIndex = 8;
			//
			//FormConfiguration
			//
			this.AcceptButton = this.btnSaveClose;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(614, 445);
			this.Controls.Add(this.FlowLayoutPanel1);
			this.Controls.Add(this.Panel1);
			this.Controls.Add(this.lblConfigHeader);
			this.Controls.Add(this.btnSaveClose);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.pnlSettings);
			this.Controls.Add(this.settingsMenu);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(630, 482);
			this.Name = "FormConfiguration";
			this.Text = "Application Configuration";
			this.Panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
			this.FlowLayoutPanel1.ResumeLayout(false);
			this.FlowLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		internal TreeView settingsMenu;
		internal Panel pnlSettings;
		internal Button btnCancel;
		internal Button btnSaveClose;
		internal Label lblConfigHeader;
		internal RichTextBox RichTextBox1;
		internal LinkLabel lblConfigFile;
		internal Panel Panel1;
		internal PictureBox PictureBox1;
		internal ToolTip ttToolTip;
		internal LinkLabel lblOpenDir;
		internal System.Windows.Forms.FlowLayoutPanel FlowLayoutPanel1;
	}
}
