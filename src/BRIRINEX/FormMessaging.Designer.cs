using System.Drawing;
using System.Windows.Forms;
using BRIRINEX;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BRIRINEX
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormMessaging : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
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

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        internal global::System.Windows.Forms.Panel pnlInfoMessages;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            pnlInfoMessages = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnlInfoMessages
            // 
            pnlInfoMessages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            pnlInfoMessages.BackColor = System.Drawing.Color.Fuchsia;
            pnlInfoMessages.Location = new System.Drawing.Point(0, 0);
            pnlInfoMessages.Name = "pnlInfoMessages";
            pnlInfoMessages.Size = new System.Drawing.Size(237, 453);
            pnlInfoMessages.TabIndex = 0;
            // 
            // frmMessaging
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(237, 453);
            this.ControlBox = false;
            this.Controls.Add(pnlInfoMessages);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessaging";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Messaging";
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Fuchsia;
            this.ResumeLayout(false);

        }
    }
}
