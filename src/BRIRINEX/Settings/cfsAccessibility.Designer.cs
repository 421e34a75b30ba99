namespace BRIRINEX.Settings
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public partial class cfsAccessibility : System.Windows.Forms.UserControl
	{
		public cfsAccessibility()
		{
			Load += cfsAccessibility_Load;
            _changed = false;
            _changeRequiresUAC = false;
            _enableChangeDetection = false;
			InitializeComponent();
        }
		
		//UserControl overrides dispose to clean up the component list.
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
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.gbHotkey = new System.Windows.Forms.GroupBox();
			this.hsbHotkey = new TTT.HotkeySetBox(this.components);
			this.radioDirectDialAfterhotkey = new System.Windows.Forms.RadioButton();
			this.radioShowADATfirst = new System.Windows.Forms.RadioButton();
			this.cbShowOnStart = new System.Windows.Forms.CheckBox();
			this.cbIntegrateIE = new System.Windows.Forms.CheckBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.lblChanges = new System.Windows.Forms.Label();
            this.cbCalltoForAllUsers = new System.Windows.Forms.CheckBox();
			this.cbCalltoOnlyForMe = new System.Windows.Forms.CheckBox();
			this.lblCurrentlyRegisteredCallto = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.btnClearCallto = new System.Windows.Forms.Button();
			this.cbAutoStartup = new System.Windows.Forms.CheckBox();
			this.MyApplicationBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.gbHotkey.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.MyApplicationBindingSource).BeginInit();
			this.SuspendLayout();
			//
			//gbHotkey
			//
			this.gbHotkey.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gbHotkey.Controls.Add(this.hsbHotkey);
			this.gbHotkey.Controls.Add(this.radioDirectDialAfterhotkey);
			this.gbHotkey.Controls.Add(this.radioShowADATfirst);
			this.gbHotkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, (System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, 0);
			this.gbHotkey.Location = new System.Drawing.Point(3, 3);
			this.gbHotkey.Name = "gbHotkey";
			this.gbHotkey.Size = new System.Drawing.Size(414, 70);
			this.gbHotkey.TabIndex = 1;
			this.gbHotkey.TabStop = false;
			this.gbHotkey.Text = "{0} Dial Hotkey";
			//
			//hsbHotkey
			//
			this.hsbHotkey.HotKeyDefinition = null;
			this.hsbHotkey.Location = new System.Drawing.Point(6, 29);
			this.hsbHotkey.Name = "hsbHotkey";
			this.hsbHotkey.Size = new System.Drawing.Size(250, 20);
			this.hsbHotkey.TabIndex = 10;
			//
			//radioDirectDialAfterhotkey
			//
			this.radioDirectDialAfterhotkey.AutoSize = true;
			this.radioDirectDialAfterhotkey.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.radioDirectDialAfterhotkey.Location = new System.Drawing.Point(266, 19);
			this.radioDirectDialAfterhotkey.Name = "radioDirectDialAfterhotkey";
			this.radioDirectDialAfterhotkey.Size = new System.Drawing.Size(121, 17);
			this.radioDirectDialAfterhotkey.TabIndex = 9;
			this.radioDirectDialAfterhotkey.TabStop = true;
			this.radioDirectDialAfterhotkey.Text = "Call direct on hotkey";
			this.radioDirectDialAfterhotkey.UseVisualStyleBackColor = true;
			//
			//radioShowADATfirst
			//
			this.radioShowADATfirst.AutoSize = true;
			this.radioShowADATfirst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.radioShowADATfirst.Location = new System.Drawing.Point(266, 41);
			this.radioShowADATfirst.Name = "radioShowADATfirst";
			this.radioShowADATfirst.Size = new System.Drawing.Size(88, 17);
			this.radioShowADATfirst.TabIndex = 8;
			this.radioShowADATfirst.TabStop = true;
			this.radioShowADATfirst.Text = "Show {0} first";
			this.radioShowADATfirst.UseVisualStyleBackColor = true;
			//
			//cbShowOnStart
			//
			this.cbShowOnStart.AutoSize = true;
			this.cbShowOnStart.Location = new System.Drawing.Point(3, 121);
			this.cbShowOnStart.Name = "cbShowOnStart";
			this.cbShowOnStart.Size = new System.Drawing.Size(190, 17);
			this.cbShowOnStart.TabIndex = 4;
			this.cbShowOnStart.Text = "Show call window on startup of {0}";
			this.cbShowOnStart.UseVisualStyleBackColor = true;
			//
			//cbIntegrateIE
			//
			this.cbIntegrateIE.AutoSize = true;
			this.cbIntegrateIE.Location = new System.Drawing.Point(3, 144);
			this.cbIntegrateIE.Name = "cbIntegrateIE";
			this.cbIntegrateIE.Size = new System.Drawing.Size(283, 17);
			this.cbIntegrateIE.TabIndex = 5;
			this.cbIntegrateIE.Text = "Integrate with Microsoft Internet Explorer context menu";
			this.cbIntegrateIE.UseVisualStyleBackColor = true;
			//
			//GroupBox2
			//
			this.GroupBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            this.GroupBox2.Controls.Add(this.lblChanges);
            this.GroupBox2.Controls.Add(this.cbCalltoForAllUsers);
			this.GroupBox2.Controls.Add(this.cbCalltoOnlyForMe);
			this.GroupBox2.Controls.Add(this.lblCurrentlyRegisteredCallto);
			this.GroupBox2.Controls.Add(this.Label3);
			this.GroupBox2.Controls.Add(this.btnClearCallto);
			this.GroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.GroupBox2.Location = new System.Drawing.Point(3, 186);
			this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(414, 117);
			this.GroupBox2.TabIndex = 6;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Callto: and Tel: links";
            //
            // lblChanges
            //
            this.lblChanges.AutoSize = true;
            this.lblChanges.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChanges.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblChanges.Location = new System.Drawing.Point(6, 97);
            this.lblChanges.Name = "lblChanges";
            this.lblChanges.Size = new System.Drawing.Size(258, 13);
            this.lblChanges.TabIndex = 4;
            this.lblChanges.Text = "Changes will be applied after restarting your computer";
            this.lblChanges.Visible = false;
            // 
            // cbCalltoForAllUsers
            // 
            this.cbCalltoForAllUsers.AutoSize = true;
            this.cbCalltoForAllUsers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCalltoForAllUsers.Location = new System.Drawing.Point(12, 73);
            this.cbCalltoForAllUsers.Name = "cbCalltoForAllUsers";
            this.cbCalltoForAllUsers.Size = new System.Drawing.Size(95, 17);
            this.cbCalltoForAllUsers.TabIndex = 3;
            this.cbCalltoForAllUsers.Text = "For all users";
            this.cbCalltoForAllUsers.UseVisualStyleBackColor = true;
			//
			//cbCalltoOnlyForMe
			//
			this.cbCalltoOnlyForMe.AutoSize = true;
			this.cbCalltoOnlyForMe.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.cbCalltoOnlyForMe.Location = new System.Drawing.Point(12, 54);
			this.cbCalltoOnlyForMe.Name = "cbCalltoOnlyForMe";
			this.cbCalltoOnlyForMe.Size = new System.Drawing.Size(146, 17);
			this.cbCalltoOnlyForMe.TabIndex = 3;
			this.cbCalltoOnlyForMe.Text = "Only for me (advised)";
			this.cbCalltoOnlyForMe.UseVisualStyleBackColor = true;
			//
			//lblCurrentlyRegisteredCallto
			//
			this.lblCurrentlyRegisteredCallto.AutoSize = true;
			this.lblCurrentlyRegisteredCallto.Cursor = System.Windows.Forms.Cursors.Help;
			this.lblCurrentlyRegisteredCallto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.lblCurrentlyRegisteredCallto.Location = new System.Drawing.Point(27, 35);
			this.lblCurrentlyRegisteredCallto.Name = "lblCurrentlyRegisteredCallto";
			this.lblCurrentlyRegisteredCallto.Size = new System.Drawing.Size(94, 13);
			this.lblCurrentlyRegisteredCallto.TabIndex = 2;
			this.lblCurrentlyRegisteredCallto.Text = "(not measured yet)";
			//
			//Label3
			//
			this.Label3.AutoSize = true;
			this.Label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.Label3.Location = new System.Drawing.Point(6, 16);
			this.Label3.Name = "Label3";
			this.Label3.Size = new System.Drawing.Size(375, 13);
			this.Label3.TabIndex = 1;
			this.Label3.Text = "Application which is currently registered as handler for \"callto:\" and \"tel:\" li" + "nks:";
			//
			//btnClearCallto
			//
			this.btnClearCallto.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnClearCallto.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.btnClearCallto.Location = new System.Drawing.Point(368, 71);
			this.btnClearCallto.Name = "btnClearCallto";
			this.btnClearCallto.Size = new System.Drawing.Size(40, 40);
			this.btnClearCallto.TabIndex = 0;
			this.btnClearCallto.Text = "Clear";
			this.btnClearCallto.UseVisualStyleBackColor = true;
			this.btnClearCallto.Visible = false;
			//
			//cbAutoStartup
			//
			this.cbAutoStartup.AutoSize = true;
			this.cbAutoStartup.Location = new System.Drawing.Point(3, 98);
			this.cbAutoStartup.Name = "cbAutoStartup";
			this.cbAutoStartup.Size = new System.Drawing.Size(147, 17);
			this.cbAutoStartup.TabIndex = 4;
			this.cbAutoStartup.Text = "Start {0} on windows start";
			this.cbAutoStartup.UseVisualStyleBackColor = true;
			//
			//MyApplicationBindingSource
			//
			this.MyApplicationBindingSource.DataSource = typeof(BRIRINEX.My.MyApplication);
			//
			//cfsAccessibility
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.GroupBox2);
			this.Controls.Add(this.cbIntegrateIE);
			this.Controls.Add(this.cbAutoStartup);
			this.Controls.Add(this.cbShowOnStart);
			this.Controls.Add(this.gbHotkey);
			this.Name = "cfsAccessibility";
			this.Size = new System.Drawing.Size(420, 335);
			this.gbHotkey.ResumeLayout(false);
			this.gbHotkey.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.MyApplicationBindingSource).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		internal System.Windows.Forms.GroupBox gbHotkey;
		internal System.Windows.Forms.CheckBox cbShowOnStart;
		internal System.Windows.Forms.CheckBox cbIntegrateIE;
        internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Label lblCurrentlyRegisteredCallto;
		internal System.Windows.Forms.Label Label3;
		internal System.Windows.Forms.RadioButton radioDirectDialAfterhotkey;
		internal System.Windows.Forms.RadioButton radioShowADATfirst;
		internal System.Windows.Forms.CheckBox cbAutoStartup;
		internal System.Windows.Forms.Button btnClearCallto;
        internal TTT.HotkeySetBox hsbHotkey;
        internal System.Windows.Forms.CheckBox cbCalltoForAllUsers;
        internal System.Windows.Forms.CheckBox cbCalltoOnlyForMe;
        internal System.Windows.Forms.Label lblChanges;
        internal System.Windows.Forms.BindingSource MyApplicationBindingSource;
    }
	
}
