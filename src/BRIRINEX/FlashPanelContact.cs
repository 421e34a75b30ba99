/*
 * Draws one contact row: a 16-pixel status square, plus a bold name label and an extension label
 * on a panel, topped by a transparent overlay. The constructor builds the designer layout, hooks
 * click, hover and leave handlers, and stretches the overlay over the panel so that clicks
 * anywhere on the row reach one handler. Hover and leave recolour the panel and labels, a click
 * raises ContactClicked with the extension and name, and SetState colours the status square.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.ComponentModel;
using System.Drawing;
using BRIRINEX.Enums;

namespace BRIRINEX
{
	public class FlashPanelContact : UserControl
	{

		private readonly ImageList statusicons;

		#region " Windows Form Designer generated code "

		[System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		internal System.Windows.Forms.PictureBox PictureBox1;
		internal System.Windows.Forms.Label lblName;
		internal System.Windows.Forms.Label lblExtension;
		internal System.Windows.Forms.Panel Panel1;
		internal BRIRINEX.TTTControl.TransparentPanel tpOverlay;
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblExtension = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.tpOverlay = new BRIRINEX.TTTControl.TransparentPanel();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.Panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(5, 7);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(16, 16);
            this.PictureBox1.TabIndex = 0;
            this.PictureBox1.TabStop = false;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Calibri", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblName.ForeColor = System.Drawing.Color.DimGray;
            this.lblName.Location = new System.Drawing.Point(25, 1);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(143, 13);
            this.lblName.TabIndex = 1;
            this.lblName.Text = "Example Company - Jane Doe";
            // 
            // lblExtension
            // 
            this.lblExtension.AutoSize = true;
            this.lblExtension.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.lblExtension.ForeColor = System.Drawing.Color.Gray;
            this.lblExtension.Location = new System.Drawing.Point(25, 12);
            this.lblExtension.Name = "lblExtension";
            this.lblExtension.Size = new System.Drawing.Size(22, 13);
            this.lblExtension.TabIndex = 2;
            this.lblExtension.Text = "425";
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Panel1.Controls.Add(this.lblExtension);
            this.Panel1.Controls.Add(this.lblName);
            this.Panel1.Location = new System.Drawing.Point(0, 2);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(220, 26);
            this.Panel1.TabIndex = 4;
            // 
            // tpOverlay
            // 
            this.tpOverlay.Location = new System.Drawing.Point(36, 8);
            this.tpOverlay.Name = "tpOverlay";
            this.tpOverlay.Size = new System.Drawing.Size(200, 100);
            this.tpOverlay.TabIndex = 3;
            // 
            // FlashPanelContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.tpOverlay);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Panel1);
            this.Name = "FlashPanelContact";
            this.Size = new System.Drawing.Size(220, 29);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
		#region My events
		/// <summary>
		/// The sender is always this control, whichever child was clicked, and the arguments carry
		/// the row's Extension and ExtensionName.
		/// </summary>
		public delegate void ContactClickedEventHandler(object sender, ContactClickedEventArgs e);
		public event ContactClickedEventHandler ContactClicked;
		#endregion
		#region Constructors
		public FlashPanelContact(ref ImageList statusIcons)
			: base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			// Click, hover and leave are hooked on the transparent overlay; it is then resized to
			// cover Panel1 so clicks on the labels hit it and not the controls beneath.
			AddClickEverywhereHandlers();
			statusicons = statusIcons;
			this.tpOverlay.Location = this.Panel1.Location;
			this.tpOverlay.Size = this.Panel1.Size;
			// Under X11 (Mono on Linux) a child window shows nothing of its siblings through, so
			// the overlay would leave the row black; there the row's own controls take its handlers.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				this.tpOverlay.Visible = false;
				AddAllHandlers(this);
			}
		}
		/// <summary>
		/// Add handlers so that any click on the control causes the custom Click event to be fired
		/// </summary>
		private void AddClickEverywhereHandlers()
		{
			AddAllHandlers(this.tpOverlay);
		}
		/// <summary>
		/// Recurses through all child controls, so every nested control gets the click, hover and
		/// leave handlers and the hand cursor.
		/// </summary>
		public void AddAllHandlers(Control c)
		{
			c.Click += new EventHandler(ContactPanelItem_Click);
			c.MouseHover += new EventHandler(ContactPanelItem_MouseHover);
			c.MouseLeave += new EventHandler(ContactPanelItem_MouseLeave);
			c.Cursor = Cursors.Hand;
			foreach (Control child in c.Controls)
			{
				AddAllHandlers(child);
			}
		}
		#endregion
		#region "Properties exposed"

		public string ExtensionName
		{
			get { return this.lblName.Text; }
			set { this.lblName.Text = value; }
		}
		public string Extension
		{
			get { return this.lblExtension.Text; }
			set { this.lblExtension.Text = value; }
		}

		public ApplicationStatus CurrentState { get; set; }
		#endregion

		/// <summary>
		/// The image is cleared on every call. When CurrentState is -1, nothing else changes.
		/// Otherwise the state is stored and the square turns green for logged in, gray for not
		/// logged in, red for busy, orange for in call and blue for ringing; any other value keeps
		/// the previous colour.
		/// </summary>
		public void SetState(ApplicationStatus state)
		{
			PictureBox1.Image = null;
			if (CurrentState != (ApplicationStatus)(-1))
			{
				CurrentState = state;
				if (state == ApplicationStatus.LoggedIn)
				{
					this.PictureBox1.BackColor = Color.Green;
				}
				else if (state == ApplicationStatus.NotLoggedIn)
				{
					this.PictureBox1.BackColor = Color.Gray;
				}
				else if (state == ApplicationStatus.Busy)
				{
					this.PictureBox1.BackColor = Color.Red;
				}
				else if (state == ApplicationStatus.InCall)
				{
					this.PictureBox1.BackColor = Color.Orange;
				}
				else if (state == ApplicationStatus.Ringing)
				{
					this.PictureBox1.BackColor = Color.Blue;
				}
			}
		}

		private void ContactPanelItem_Click(object sender, EventArgs e)
		{
			if (this.ContactClicked != null)
			{
				this.ContactClicked(this, new ContactClickedEventArgs(this.Extension, this.ExtensionName));
			}
		}
		/// <summary>
		/// Highlights the whole row: light blue panel with black text.
		/// </summary>
		private void ContactPanelItem_MouseHover(object sender, EventArgs e)
		{
			this.Panel1.BackColor = Color.LightSkyBlue;
			this.lblExtension.ForeColor = Color.Black;
			this.lblName.ForeColor = Color.Black;
		}
		/// <summary>
		/// Leaving sets a white panel and dim gray text, not the designer's WhiteSmoke background.
		/// </summary>
		private void ContactPanelItem_MouseLeave(object sender, EventArgs e)
		{
			this.Panel1.BackColor = Color.White;
			this.lblExtension.ForeColor = Color.DimGray;
			this.lblName.ForeColor = Color.DimGray;
		}
	}
}
