using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace BRIRINEX.Settings
{
    public partial class cfsContacts : UserControl, ISettings
    {
        internal CheckBox cbAllowMSOutlook;

        internal CheckBox cbImportContactsAtStartup;

        internal TextBox tbContactsImportURI;

        internal Button btnContactsImportBrowse;

        internal GroupBox grpContactDataImport;

        internal LinkLabel llContactsImportSpecificationLink;

        internal NumericUpDown nudSuggestCount;

        internal Label Label5;

        internal Label Label1;

        internal RadioButton rbSuggestionsAbove;

        internal RadioButton rbSuggestionsBelow;

        internal CheckBox cbDialAfterClick;

        // 'UserControl überschreibt den Löschvorgang, um die Komponentenliste zu bereinigen.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                {
                    components.Dispose();
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Wird vom Windows Form-Designer benötigt.
        private System.ComponentModel.IContainer components;

        // Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich.
        // Sie kann mit dem Windows Form-Designer modifiziert werden.
        // Verwenden Sie nicht den Code-Editor zur Bearbeitung.
        private void InitializeComponent()
        {
            cbAllowMSOutlook = new CheckBox();
            cbImportContactsAtStartup = new CheckBox();
            tbContactsImportURI = new TextBox();
            btnContactsImportBrowse = new Button();
            grpContactDataImport = new GroupBox();
            llContactsImportSpecificationLink = new LinkLabel();
            nudSuggestCount = new NumericUpDown();
            Label5 = new Label();
            Label1 = new Label();
            rbSuggestionsAbove = new RadioButton();
            rbSuggestionsBelow = new RadioButton();
            cbDialAfterClick = new CheckBox();
            grpContactDataImport.SuspendLayout();
            ((ISupportInitialize)nudSuggestCount).BeginInit();
            SuspendLayout();
            // 
            // cbAllowMSOutlook
            // 
            cbAllowMSOutlook.AutoSize = true;
            cbAllowMSOutlook.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbAllowMSOutlook.Location = new Point(6, 19);
            cbAllowMSOutlook.Name = "cbAllowMSOutlook";
            cbAllowMSOutlook.Size = new Size(247, 17);
            cbAllowMSOutlook.TabIndex = 0;
            cbAllowMSOutlook.Text = "Allow import of contacts from Microsoft Outlook";
            cbAllowMSOutlook.UseVisualStyleBackColor = true;
            // 
            // cbImportContactsAtStartup
            // 
            cbImportContactsAtStartup.AutoSize = true;
            cbImportContactsAtStartup.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            cbImportContactsAtStartup.Location = new Point(6, 51);
            cbImportContactsAtStartup.Name = "cbImportContactsAtStartup";
            cbImportContactsAtStartup.Size = new Size(261, 17);
            cbImportContactsAtStartup.TabIndex = 1;
            cbImportContactsAtStartup.Text = "Import contacts data from the following URI or file:";
            cbImportContactsAtStartup.UseVisualStyleBackColor = true;
            // 
            // tbContactsImportURI
            // 
            tbContactsImportURI.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            tbContactsImportURI.Location = new Point(6, 74);
            tbContactsImportURI.Name = "tbContactsImportURI";
            tbContactsImportURI.Size = new Size(346, 20);
            tbContactsImportURI.TabIndex = 2;
            // 
            // btnContactsImportBrowse
            // 
            btnContactsImportBrowse.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnContactsImportBrowse.Location = new Point(358, 73);
            btnContactsImportBrowse.Name = "btnContactsImportBrowse";
            btnContactsImportBrowse.Size = new Size(50, 20);
            btnContactsImportBrowse.TabIndex = 16;
            btnContactsImportBrowse.Text = "Browse";
            btnContactsImportBrowse.UseVisualStyleBackColor = true;
            // 
            // grpContactDataImport
            // 
            grpContactDataImport.Controls.Add(llContactsImportSpecificationLink);
            grpContactDataImport.Controls.Add(cbAllowMSOutlook);
            grpContactDataImport.Controls.Add(btnContactsImportBrowse);
            grpContactDataImport.Controls.Add(tbContactsImportURI);
            grpContactDataImport.Controls.Add(cbImportContactsAtStartup);
            grpContactDataImport.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            grpContactDataImport.Location = new Point(3, 3);
            grpContactDataImport.Name = "grpContactDataImport";
            grpContactDataImport.Size = new Size(414, 120);
            grpContactDataImport.TabIndex = 17;
            grpContactDataImport.TabStop = false;
            grpContactDataImport.Text = "Import of contacts data at startup";
            // 
            // llContactsImportSpecificationLink
            // 
            llContactsImportSpecificationLink.AutoSize = true;
            llContactsImportSpecificationLink.Location = new Point(7, 101);
            llContactsImportSpecificationLink.Name = "llContactsImportSpecificationLink";
            llContactsImportSpecificationLink.Size = new Size(239, 13);
            llContactsImportSpecificationLink.TabIndex = 17;
            llContactsImportSpecificationLink.TabStop = true;
            llContactsImportSpecificationLink.Text = "Look here for specifications of import file";
            // 
            // nudSuggestCount
            // 
            nudSuggestCount.Location = new Point(186, 137);
            nudSuggestCount.Name = "nudSuggestCount";
            nudSuggestCount.Size = new Size(65, 20);
            nudSuggestCount.TabIndex = 18;
            // 
            // Label5
            // 
            Label5.AutoSize = true;
            Label5.Location = new Point(11, 139);
            Label5.Name = "Label5";
            Label5.Size = new Size(169, 13);
            Label5.TabIndex = 19;
            Label5.Text = "Number of visible suggestion-items";
            // 
            // Label1
            // 
            Label1.AutoSize = true;
            Label1.Location = new Point(11, 200);
            Label1.Name = "Label1";
            Label1.Size = new Size(126, 13);
            Label1.TabIndex = 20;
            Label1.Text = "Show found suggestions:";
            // 
            // rbSuggestionsAbove
            // 
            rbSuggestionsAbove.AutoSize = true;
            rbSuggestionsAbove.Checked = true;
            rbSuggestionsAbove.Location = new Point(143, 197);
            rbSuggestionsAbove.Name = "rbSuggestionsAbove";
            rbSuggestionsAbove.Size = new Size(91, 17);
            rbSuggestionsAbove.TabIndex = 21;
            rbSuggestionsAbove.TabStop = true;
            rbSuggestionsAbove.Text = "above texfield";
            rbSuggestionsAbove.UseVisualStyleBackColor = true;
            // 
            // rbSuggestionsBelow
            // 
            rbSuggestionsBelow.AutoSize = true;
            rbSuggestionsBelow.Location = new Point(143, 220);
            rbSuggestionsBelow.Name = "rbSuggestionsBelow";
            rbSuggestionsBelow.Size = new Size(92, 17);
            rbSuggestionsBelow.TabIndex = 21;
            rbSuggestionsBelow.Text = "below textfield";
            rbSuggestionsBelow.UseVisualStyleBackColor = true;
            // 
            // cbDialAfterClick
            // 
            cbDialAfterClick.AutoSize = true;
            cbDialAfterClick.Location = new Point(14, 169);
            cbDialAfterClick.Name = "cbDialAfterClick";
            cbDialAfterClick.Size = new Size(170, 17);
            cbDialAfterClick.TabIndex = 22;
            cbDialAfterClick.Text = "Dial after clicking a suggestion";
            cbDialAfterClick.UseVisualStyleBackColor = true;
            // 
            // cfsContacts
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(cbDialAfterClick);
            Controls.Add(rbSuggestionsBelow);
            Controls.Add(rbSuggestionsAbove);
            Controls.Add(Label1);
            Controls.Add(nudSuggestCount);
            Controls.Add(Label5);
            Controls.Add(grpContactDataImport);
            Name = "cfsContacts";
            Size = new Size(420, 280);
            grpContactDataImport.ResumeLayout(false);
            grpContactDataImport.PerformLayout();
            ((ISupportInitialize)nudSuggestCount).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal CheckBox cbAllowMSOutlook2
        {
            get
            {
                return cbAllowMSOutlook;
            }

            set
            {
                var EventHandler_1 = new EventHandler( cbAllowMSOutlook_CheckedChanged );
                CheckBox argobjectEvent = cbAllowMSOutlook;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged -= EventHandler_1;
                cbAllowMSOutlook = value;
                argobjectEvent = cbAllowMSOutlook;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged += EventHandler_1;
            }
        }

        internal CheckBox cbImportContactsAtStartup2
        {
            get
            {
                return cbImportContactsAtStartup;
            }
            set
            {
                var EventHandler_1 = new EventHandler( cbImportContactsAtStartup_CheckedChanged );
                CheckBox argobjectEvent = cbImportContactsAtStartup;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged -= EventHandler_1;
                cbImportContactsAtStartup = value;
                argobjectEvent = cbImportContactsAtStartup;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged += EventHandler_1;
            }
        }

        internal TextBox tbContactsImportURI2
        {
            get
            {
                return tbContactsImportURI;
            }

            set
            {
                var EventHandler_1 = new EventHandler( tbContactsImportURI_TextChanged );
                TextBox argobjectEvent = tbContactsImportURI;
                if (argobjectEvent is not null)
                    argobjectEvent.TextChanged -= EventHandler_1;
                tbContactsImportURI = value;
                argobjectEvent = tbContactsImportURI;
                if (argobjectEvent is not null)
                    argobjectEvent.TextChanged += EventHandler_1;
            }
        }

        internal Button btnContactsImportBrowse2
        {
            get
            {
                return btnContactsImportBrowse;
            }

            set
            {
                var EventHandler_1 = new EventHandler( btnContactsImportBrowse_Click );
                Button argobjectEvent = btnContactsImportBrowse;
                if (argobjectEvent is not null)
                    argobjectEvent.Click -= EventHandler_1;
                btnContactsImportBrowse = value;
                argobjectEvent = btnContactsImportBrowse;
                if (argobjectEvent is not null)
                    argobjectEvent.Click += EventHandler_1;
            }
        }

        internal LinkLabel llContactsImportSpecificationLink2
        {
            get
            {
                return llContactsImportSpecificationLink;
            }

            set
            {
                var LinkLabelLinkClickedEventHandler_1 = new LinkLabelLinkClickedEventHandler( llContactsImportSpecificationLink_LinkClicked );
                LinkLabel argobjectEvent = llContactsImportSpecificationLink;
                if (argobjectEvent is not null)
                    argobjectEvent.LinkClicked -= LinkLabelLinkClickedEventHandler_1;
                llContactsImportSpecificationLink = value;
                argobjectEvent = llContactsImportSpecificationLink;
                if (argobjectEvent is not null)
                    argobjectEvent.LinkClicked += LinkLabelLinkClickedEventHandler_1;
            }
        }

        internal NumericUpDown nudSuggestCount2
        {
            get
            {
                return nudSuggestCount;
            }

            set
            {
                var EventHandler_1 = new EventHandler( nudSuggestCount_ValueChanged );
                NumericUpDown argobjectEvent = nudSuggestCount;
                if (argobjectEvent is not null)
                    argobjectEvent.ValueChanged -= EventHandler_1;
                nudSuggestCount = value;
                argobjectEvent = nudSuggestCount;
                if (argobjectEvent is not null)
                    argobjectEvent.ValueChanged += EventHandler_1;
            }
        }

        internal RadioButton rbSuggestionsAbove2
        {
            get
            {
                return rbSuggestionsAbove;
            }

            set
            {
                var EventHandler_1 = new EventHandler( rbSuggestionsAbove_CheckedChanged );
                RadioButton argobjectEvent = rbSuggestionsAbove;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged -= EventHandler_1;
                rbSuggestionsAbove = value;
                argobjectEvent = rbSuggestionsAbove;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged += EventHandler_1;
            }
        }

        internal RadioButton rbSuggestionsBelow2
        {
            get
            {
                return rbSuggestionsBelow;
            }

            set
            {
                var EventHandler_1 = new EventHandler( rbSuggestionsBelow_CheckedChanged );
                RadioButton argobjectEvent = rbSuggestionsBelow;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged -= EventHandler_1;
                rbSuggestionsBelow = value;
                argobjectEvent = rbSuggestionsBelow;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged += EventHandler_1;
            }
        }

        internal CheckBox cbDialAfterClick2
        {
            get
            {
                return cbDialAfterClick;
            }

            set
            {
                var EventHandler_1 = new EventHandler( cbDialAfterClick_CheckedChanged );
                CheckBox argobjectEvent = cbDialAfterClick;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged -= EventHandler_1;
                cbDialAfterClick = value;
                argobjectEvent = cbDialAfterClick;
                if (argobjectEvent is not null)
                    argobjectEvent.CheckedChanged += EventHandler_1;
            }
        }
    }
}
