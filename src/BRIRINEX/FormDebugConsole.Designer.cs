using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using TallaLor;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace BRIRINEX
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class FormDebugConsole : System.Windows.Forms.Form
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

        internal global::System.Windows.Forms.RichTextBox rtbDebugBox;
        internal global::System.Windows.Forms.TabControl tcTabs;
        internal global::System.Windows.Forms.TabPage tpHistory;
        internal global::System.Windows.Forms.TabPage tpDebug;
        internal global::System.Windows.Forms.TextBox tbHistoryInfo;
        internal global::System.Windows.Forms.Splitter Splitter1;
        internal global::System.Windows.Forms.TreeView tvHistory;
        internal global::System.Windows.Forms.Button btnDeleteHistoryItem;
        internal global::System.Windows.Forms.Button btnCallBack;
        internal global::System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
        internal global::System.Windows.Forms.Button btnDebugHistory;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            rtbDebugBox = new System.Windows.Forms.RichTextBox();
            tcTabs = new System.Windows.Forms.TabControl();
            tpHistory = new System.Windows.Forms.TabPage();
            TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            btnCallBack = new System.Windows.Forms.Button();
            btnDeleteHistoryItem = new System.Windows.Forms.Button();
            btnDebugHistory = new System.Windows.Forms.Button();
            tbHistoryInfo = new System.Windows.Forms.TextBox();
            Splitter1 = new System.Windows.Forms.Splitter();
            tvHistory = new System.Windows.Forms.TreeView();
            tpDebug = new System.Windows.Forms.TabPage();
            tcTabs.SuspendLayout();
            tpHistory.SuspendLayout();
            TableLayoutPanel1.SuspendLayout();
            tpDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbDebugBox
            // 
            rtbDebugBox.Dock = System.Windows.Forms.DockStyle.Fill;
            rtbDebugBox.Location = new System.Drawing.Point(3, 3);
            rtbDebugBox.Name = "rtbDebugBox";
            rtbDebugBox.Size = new System.Drawing.Size(374, 438);
            rtbDebugBox.TabIndex = 11;
            rtbDebugBox.Text = "";
            // 
            // tcTabs
            // 
            tcTabs.Controls.Add(tpHistory);
            tcTabs.Controls.Add(tpDebug);
            tcTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            tcTabs.Location = new System.Drawing.Point(0, 0);
            tcTabs.Name = "tcTabs";
            tcTabs.SelectedIndex = 0;
            tcTabs.Size = new System.Drawing.Size(388, 470);
            tcTabs.TabIndex = 12;
            // 
            // tpHistory
            // 
            tpHistory.Controls.Add(TableLayoutPanel1);
            tpHistory.Controls.Add(tbHistoryInfo);
            tpHistory.Controls.Add(Splitter1);
            tpHistory.Controls.Add(tvHistory);
            tpHistory.Location = new System.Drawing.Point(4, 22);
            tpHistory.Name = "tpHistory";
            tpHistory.Padding = new System.Windows.Forms.Padding(3);
            tpHistory.Size = new System.Drawing.Size(380, 444);
            tpHistory.TabIndex = 0;
            tpHistory.Text = "History";
            tpHistory.UseVisualStyleBackColor = true;
            // 
            // TableLayoutPanel1
            // 
            TableLayoutPanel1.ColumnCount = 3;
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.0f));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.0f));
            TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.0f));
            TableLayoutPanel1.Controls.Add(btnCallBack, 0, 0);
            TableLayoutPanel1.Controls.Add(btnDeleteHistoryItem, 1, 0);
            TableLayoutPanel1.Controls.Add(btnDebugHistory, 2, 0);
            TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            TableLayoutPanel1.Location = new System.Drawing.Point(3, 416);
            TableLayoutPanel1.Name = "TableLayoutPanel1";
            TableLayoutPanel1.RowCount = 1;
            TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
            TableLayoutPanel1.Size = new System.Drawing.Size(374, 25);
            TableLayoutPanel1.TabIndex = 4;
            // 
            // btnCallBack
            // 
            btnCallBack.Dock = System.Windows.Forms.DockStyle.Fill;
            btnCallBack.Location = new System.Drawing.Point(0, 0);
            btnCallBack.Margin = new System.Windows.Forms.Padding(0);
            btnCallBack.Name = "btnCallBack";
            btnCallBack.Size = new System.Drawing.Size(123, 25);
            btnCallBack.TabIndex = 0;
            btnCallBack.Text = "Call back";
            btnCallBack.UseVisualStyleBackColor = true;
            // 
            // btnDeleteHistoryItem
            // 
            btnDeleteHistoryItem.Dock = System.Windows.Forms.DockStyle.Fill;
            btnDeleteHistoryItem.Location = new System.Drawing.Point(123, 0);
            btnDeleteHistoryItem.Margin = new System.Windows.Forms.Padding(0);
            btnDeleteHistoryItem.Name = "btnDeleteHistoryItem";
            btnDeleteHistoryItem.Size = new System.Drawing.Size(127, 25);
            btnDeleteHistoryItem.TabIndex = 1;
            btnDeleteHistoryItem.Text = "Delete item";
            btnDeleteHistoryItem.UseVisualStyleBackColor = true;
            // 
            // btnDebugHistory
            // 
            btnDebugHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            btnDebugHistory.Location = new System.Drawing.Point(250, 0);
            btnDebugHistory.Margin = new System.Windows.Forms.Padding(0);
            btnDebugHistory.Name = "btnDebugHistory";
            btnDebugHistory.Size = new System.Drawing.Size(124, 25);
            btnDebugHistory.TabIndex = 2;
            btnDebugHistory.Text = "Debug list";
            btnDebugHistory.UseVisualStyleBackColor = true;
            // 
            // tbHistoryInfo
            // 
            tbHistoryInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            tbHistoryInfo.Location = new System.Drawing.Point(3, 206);
            tbHistoryInfo.Multiline = true;
            tbHistoryInfo.Name = "tbHistoryInfo";
            tbHistoryInfo.Size = new System.Drawing.Size(374, 235);
            tbHistoryInfo.TabIndex = 2;
            // 
            // Splitter1
            // 
            Splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            Splitter1.Location = new System.Drawing.Point(3, 203);
            Splitter1.Name = "Splitter1";
            Splitter1.Size = new System.Drawing.Size(374, 3);
            Splitter1.TabIndex = 1;
            Splitter1.TabStop = false;
            // 
            // tvHistory
            // 
            tvHistory.Dock = System.Windows.Forms.DockStyle.Top;
            tvHistory.Location = new System.Drawing.Point(3, 3);
            tvHistory.Name = "tvHistory";
            tvHistory.Size = new System.Drawing.Size(374, 200);
            tvHistory.TabIndex = 0;
            // 
            // tpDebug
            // 
            tpDebug.Controls.Add(rtbDebugBox);
            tpDebug.Location = new System.Drawing.Point(4, 22);
            tpDebug.Name = "tpDebug";
            tpDebug.Padding = new System.Windows.Forms.Padding(3);
            tpDebug.Size = new System.Drawing.Size(380, 444);
            tpDebug.TabIndex = 1;
            tpDebug.Text = "Debug";
            tpDebug.UseVisualStyleBackColor = true;
            // 
            // frmDebugConsole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(388, 470);
            this.Controls.Add(tcTabs);
            this.Name = "frmDebugConsole";
            this.Text = "History and debug";
            tcTabs.ResumeLayout(false);
            tpHistory.ResumeLayout(false);
            tpHistory.PerformLayout();
            TableLayoutPanel1.ResumeLayout(false);
            tpDebug.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
