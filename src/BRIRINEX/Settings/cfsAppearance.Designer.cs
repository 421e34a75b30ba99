using System;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using BRIRINEX.Events;
using BRIRINEX.My.Resources;

namespace BRIRINEX.Settings
{
    public partial class cfsAppearance
    {
        //UserControl overrides dispose to clean up the component list.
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

        private void InitializeComponent()
        {
            this._btnResetPosition = new System.Windows.Forms.Button();
            this.Label1 = new System.Windows.Forms.Label();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this._cbAlwaysOnTop = new System.Windows.Forms.CheckBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.Label6 = new System.Windows.Forms.Label();
            this._trackOpacityNonfocus = new System.Windows.Forms.TrackBar();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label3 = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this._trackOpacityFocus = new System.Windows.Forms.TrackBar();
            this._trackHorizontalPos = new System.Windows.Forms.TrackBar();
            this.lblTaskBarPos = new System.Windows.Forms.Label();
            this._trackHorizontalPosMessages = new System.Windows.Forms.TrackBar();
            this.Label5 = new System.Windows.Forms.Label();
            this.GroupBox1.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackOpacityNonfocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackOpacityFocus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHorizontalPos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHorizontalPosMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // btnResetPosition
            // 
            this.btnResetPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.btnResetPosition.Location = new System.Drawing.Point(6, 19);
            this.btnResetPosition.Name = "btnResetPosition";
            this.btnResetPosition.Size = new System.Drawing.Size(149, 23);
            this.btnResetPosition.TabIndex = 1;
            this.btnResetPosition.Text = "Reset to default position";
            this.btnResetPosition.UseVisualStyleBackColor = true;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label1.Location = new System.Drawing.Point(6, 45);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(258, 13);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "The default position is just above the system tray icon";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.cbAlwaysOnTop);
            this.GroupBox1.Controls.Add(this.btnResetPosition);
            this.GroupBox1.Controls.Add(this.Label1);
            this.GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.GroupBox1.Location = new System.Drawing.Point(3, 3);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(414, 95);
            this.GroupBox1.TabIndex = 4;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Position";
            // 
            // cbAlwaysOnTop
            // 
            this.cbAlwaysOnTop.AutoSize = true;
            this.cbAlwaysOnTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.cbAlwaysOnTop.Location = new System.Drawing.Point(9, 72);
            this.cbAlwaysOnTop.Name = "cbAlwaysOnTop";
            this.cbAlwaysOnTop.Size = new System.Drawing.Size(185, 17);
            this.cbAlwaysOnTop.TabIndex = 2;
            this.cbAlwaysOnTop.Text = "Show {0} always on top if opened";
            this.cbAlwaysOnTop.UseVisualStyleBackColor = true;
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.Label6);
            this.GroupBox2.Controls.Add(this.trackOpacityNonfocus);
            this.GroupBox2.Controls.Add(this.Label4);
            this.GroupBox2.Controls.Add(this.Label3);
            this.GroupBox2.Controls.Add(this.Label2);
            this.GroupBox2.Controls.Add(this.trackOpacityFocus);
            this.GroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.GroupBox2.Location = new System.Drawing.Point(3, 104);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(414, 111);
            this.GroupBox2.TabIndex = 5;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Lay-out";
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label6.Location = new System.Drawing.Point(6, 78);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(151, 13);
            this.Label6.TabIndex = 6;
            this.Label6.Text = "Transparancy when not active";
            // 
            // trackOpacityNonfocus
            // 
            this.trackOpacityNonfocus.LargeChange = 10;
            this.trackOpacityNonfocus.Location = new System.Drawing.Point(177, 64);
            this.trackOpacityNonfocus.Maximum = 100;
            this.trackOpacityNonfocus.Name = "trackOpacityNonfocus";
            this.trackOpacityNonfocus.Size = new System.Drawing.Size(231, 45);
            this.trackOpacityNonfocus.TabIndex = 4;
            this.trackOpacityNonfocus.TickFrequency = 5;
            this.trackOpacityNonfocus.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label4.Location = new System.Drawing.Point(327, 45);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(81, 13);
            this.Label4.TabIndex = 4;
            this.Label4.Text = "non-transparant";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label3.Location = new System.Drawing.Point(180, 45);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(60, 13);
            this.Label3.TabIndex = 3;
            this.Label3.Text = "transparant";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
            this.Label2.Location = new System.Drawing.Point(6, 28);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(133, 13);
            this.Label2.TabIndex = 2;
            this.Label2.Text = "Transparancy when active";
            // 
            // trackOpacityFocus
            // 
            this.trackOpacityFocus.LargeChange = 10;
            this.trackOpacityFocus.Location = new System.Drawing.Point(177, 13);
            this.trackOpacityFocus.Maximum = 100;
            this.trackOpacityFocus.Name = "trackOpacityFocus";
            this.trackOpacityFocus.Size = new System.Drawing.Size(231, 45);
            this.trackOpacityFocus.TabIndex = 3;
            this.trackOpacityFocus.TickFrequency = 5;
            this.trackOpacityFocus.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // trackHorizontalPos
            // 
            this.trackHorizontalPos.LargeChange = 10;
            this.trackHorizontalPos.Location = new System.Drawing.Point(9, 235);
            this.trackHorizontalPos.Maximum = 100;
            this.trackHorizontalPos.Name = "trackHorizontalPos";
            this.trackHorizontalPos.Size = new System.Drawing.Size(402, 45);
            this.trackHorizontalPos.TabIndex = 6;
            this.trackHorizontalPos.TickFrequency = 5;
            this.trackHorizontalPos.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // lblTaskBarPos
            // 
            this.lblTaskBarPos.AutoSize = true;
            this.lblTaskBarPos.Location = new System.Drawing.Point(9, 221);
            this.lblTaskBarPos.Name = "lblTaskBarPos";
            this.lblTaskBarPos.Size = new System.Drawing.Size(159, 13);
            this.lblTaskBarPos.TabIndex = 7;
            this.lblTaskBarPos.Text = "Horizontal position of flash-panel";
            // 
            // trackHorizontalPosMessages
            // 
            this.trackHorizontalPosMessages.LargeChange = 10;
            this.trackHorizontalPosMessages.Location = new System.Drawing.Point(9, 297);
            this.trackHorizontalPosMessages.Maximum = 100;
            this.trackHorizontalPosMessages.Name = "trackHorizontalPosMessages";
            this.trackHorizontalPosMessages.Size = new System.Drawing.Size(402, 45);
            this.trackHorizontalPosMessages.TabIndex = 6;
            this.trackHorizontalPosMessages.TickFrequency = 5;
            this.trackHorizontalPosMessages.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            // 
            // Label5
            // 
            this.Label5.AutoSize = true;
            this.Label5.Location = new System.Drawing.Point(9, 283);
            this.Label5.Name = "Label5";
            this.Label5.Size = new System.Drawing.Size(155, 13);
            this.Label5.TabIndex = 7;
            this.Label5.Text = "Horizontal position of messages";
            // 
            // cfsAppearance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Label5);
            this.Controls.Add(this.trackHorizontalPosMessages);
            this.Controls.Add(this.lblTaskBarPos);
            this.Controls.Add(this.trackHorizontalPos);
            this.Controls.Add(this.GroupBox2);
            this.Controls.Add(this.GroupBox1);
            this.Name = "cfsAppearance";
            this.Size = new System.Drawing.Size(420, 345);
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackOpacityNonfocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackOpacityFocus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHorizontalPos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackHorizontalPosMessages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal Button btnResetPosition
        {
            get { return _btnResetPosition; }
            set
            {
                if (_btnResetPosition != null)
                {
                    _btnResetPosition.Click -= btnResetPosition_Click;
                }

                _btnResetPosition = value;
                if (_btnResetPosition != null)
                {
                    _btnResetPosition.Click += btnResetPosition_Click;
                }
            }
        }

        internal TrackBar trackOpacityFocus
        {
            get { return _trackOpacityFocus; }
            set
            {
                if (_trackOpacityFocus != null)
                {
                    _trackOpacityFocus.Scroll -= trackOpacity_Scroll;
                }

                _trackOpacityFocus = value;
                if (_trackOpacityFocus != null)
                {
                    _trackOpacityFocus.Scroll += trackOpacity_Scroll;
                }
            }
        }

        internal CheckBox cbAlwaysOnTop
        {
            get { return _cbAlwaysOnTop; }
            set
            {
                if (_cbAlwaysOnTop != null)
                {
                    _cbAlwaysOnTop.CheckedChanged -= cbAlwaysOnTop_CheckedChanged;
                }

                _cbAlwaysOnTop = value;
                if (_cbAlwaysOnTop != null)
                {
                    _cbAlwaysOnTop.CheckedChanged += cbAlwaysOnTop_CheckedChanged;
                }
            }
        }

        internal TrackBar trackOpacityNonfocus
        {
            get { return _trackOpacityNonfocus; }
            set
            {
                if (_trackOpacityNonfocus != null)
                {
                    _trackOpacityNonfocus.Scroll -= trackOpacityNonfocus_Scroll;
                }

                _trackOpacityNonfocus = value;
                if (_trackOpacityNonfocus != null)
                {
                    _trackOpacityNonfocus.Scroll += trackOpacityNonfocus_Scroll;
                }
            }
        }

        internal TrackBar trackHorizontalPos
        {
            get { return _trackHorizontalPos; }
            set
            {
                if (_trackHorizontalPos != null)
                {
                    _trackHorizontalPos.Scroll -= trackHorizontalPos_Scroll;
                }

                _trackHorizontalPos = value;
                if (_trackHorizontalPos != null)
                {
                    _trackHorizontalPos.Scroll += trackHorizontalPos_Scroll;
                }
            }
        }

        internal TrackBar trackHorizontalPosMessages
        {
            get { return _trackHorizontalPosMessages; }
            set
            {
                if (_trackHorizontalPosMessages != null)
                {
                    _trackHorizontalPosMessages.Scroll -= trackHorizontalPos_Scroll;
                }

                _trackHorizontalPosMessages = value;
                if (_trackHorizontalPosMessages != null)
                {
                    _trackHorizontalPosMessages.Scroll += trackHorizontalPos_Scroll;
                }
            }
        }
        internal Button _btnResetPosition;
        internal Label Label1;
        internal GroupBox GroupBox1;
        internal GroupBox GroupBox2;
        internal Label Label2;
        internal TrackBar _trackOpacityFocus;
        internal Label Label4;
        internal Label Label3;
        internal CheckBox _cbAlwaysOnTop;
        internal Label Label6;
        internal TrackBar _trackOpacityNonfocus;
        internal TrackBar _trackHorizontalPos;
        internal Label lblTaskBarPos;
        internal TrackBar _trackHorizontalPosMessages;
        internal Label Label5;
        private System.ComponentModel.IContainer components;
    }
}
