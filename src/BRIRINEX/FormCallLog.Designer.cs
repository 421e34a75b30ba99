using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using BRIRINEX;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;

namespace BRIRINEX
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public class FormCallLog : System.Windows.Forms.Form
    {
        internal System.Windows.Forms.DataGridView dgvCallLog;
        internal System.Windows.Forms.CheckBox cbFilterIncomming;
        internal System.Windows.Forms.CheckBox cbFilterOutgoing;
        internal System.Windows.Forms.Panel pnlLogGrid;
        internal System.Windows.Forms.Panel pnlCallLogControl;
        internal System.Windows.Forms.DataGridViewImageColumn icCallLogIcon;
        internal System.Windows.Forms.DataGridViewTextBoxColumn CallTime;
        internal System.Windows.Forms.DataGridViewTextBoxColumn CallFrom;
        internal System.Windows.Forms.DataGridViewTextBoxColumn CallTo;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Caller;
        internal System.Windows.Forms.DataGridViewTextBoxColumn CallStatus;
        internal System.Windows.Forms.DataGridViewTextBoxColumn CallStatusDescription;
        internal Label lblSelectedCall;
        internal Button btnExport;
        internal ContextMenuStrip cmExportMenu;
        internal ToolStripMenuItem cmiExportAllMenu;
        internal ToolStripMenuItem cmiExportSelectedMenu;
        internal ToolStripMenuItem cmiExportAllToClipboardItem;
        internal ToolStripMenuItem cmiExportAllToFileItem;
        internal ToolStripMenuItem cmiExportSelectedToFileItem;
        internal ToolStripMenuItem cmiExportSelectedToClipboardItem;
        internal System.ComponentModel.BackgroundWorker bgwExport;
        public FormCallLog()
        {
            Load += frmCallLog_Load;
            FormClosing += frmCallLog_FormClosing;
            dataAdapter = null;
            exportResult = string.Empty;
            BackgroundWorkerInProgress = false;
            bgwExportMission = RowExportMission.Undefined;
            bgwExportSelection = RowExportSelection.Undefined;
            InitializeComponent();
        }

        private void frmCallLog_Load(object sender, EventArgs e)
        {
            InitializeForm();
            LoadData();
            LoadEvents();
        }

        private void LoadEvents()
        {
            dgvCallLog.SelectionChanged += dgvCallLog_SelectionChanged;
            dgvCallLog.Sorted += dgvCallLog_Sorted;
            cbFilterIncomming.CheckedChanged += cbFilterIncomming_CheckedChanged;
            cbFilterOutgoing.CheckedChanged += cbFilterOutgoing_CheckedChanged;
            btnExport.Click += btnExport_Click;
            cmiExportAllToClipboardItem.Click += cmiExportAllToClipboardItem_Click;
            cmiExportSelectedToClipboardItem.Click += cmiExportSelectedToClipboardItem_Click;
            bgwExport.DoWork += bgwExport_DoWork;
            bgwExport.ProgressChanged += bgwExport_ProgressChanged;
            bgwExport.RunWorkerCompleted += bgwExport_RunWorkerCompleted;
        }

        private void InitializeForm()
        {
            Icon = My.Resources.Resources.ico_safebit;
            if (dataAdapter != null)
            {
                cbFilterIncomming.Checked = My.MySettingsProperty.Settings.LogWindowShowIncomming;
                cbFilterOutgoing.Checked = My.MySettingsProperty.Settings.LogWindowShowOutgoing;
                dataAdapter.SelectIncomming = cbFilterIncomming.Checked;
                dataAdapter.SelectOutgoing = cbFilterOutgoing.Checked;
            }
        }

        private void frmCallLog_FormClosing(object sender, FormClosingEventArgs e)
        {
            My.MySettingsProperty.Settings.LogWindowShowIncomming = cbFilterIncomming.Checked;
            My.MySettingsProperty.Settings.LogWindowShowOutgoing = cbFilterOutgoing.Checked;
            My.MySettingsProperty.Settings.SettingsChangeRequiresReinit = false;
            My.MySettingsProperty.Settings.Save();
        }

        public cDatabase DataLayer
        {
            get
            {
                if (dataAdapter != null)
                    return dataAdapter.DataLayer;
                return null;
            }
            set
            {
                if (dataAdapter != null)
                    dataAdapter.DataLayer = value;
                else
                    dataAdapter = new DataLogClass(value);
            }
        }

        private void LoadData()
        {
            if (dataAdapter != null)
            {
                dgvCallLog.AutoGenerateColumns = false;
                dgvCallLog.DataSource = dataAdapter.GetData();
                if (dgvCallLog.Columns.Count <= 0)
                    LoadColumns(ref dgvCallLog);
                dgvCallLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                LoadIcons();
            }
        }

        private void LoadColumns(ref DataGridView callLogGridView)
        {
            System.Windows.Forms.DataGridViewImageColumn icCallLogColumn = new System.Windows.Forms.DataGridViewImageColumn();
            icCallLogColumn.HeaderText = "";
            icCallLogColumn.Name = "gvcCallStatusIcon";
            icCallLogColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            DataGridViewTextBoxColumn tbCallTimeColumn = new DataGridViewTextBoxColumn();
            tbCallTimeColumn.DataPropertyName = "CallTime";
            tbCallTimeColumn.HeaderText = "Time";
            tbCallTimeColumn.Name = "gvcCallTime";
            DataGridViewTextBoxColumn tbCallFromColumn = new DataGridViewTextBoxColumn();
            tbCallFromColumn.DataPropertyName = "CallFrom";
            tbCallFromColumn.HeaderText = "From";
            tbCallFromColumn.Name = "gvcCallFrom";
            DataGridViewTextBoxColumn tbCallToColumn = new DataGridViewTextBoxColumn();
            tbCallToColumn.DataPropertyName = "CallTo";
            tbCallToColumn.HeaderText = "To";
            tbCallToColumn.Name = "gvcCallTo";
            DataGridViewTextBoxColumn tbCallerNameColumn = new DataGridViewTextBoxColumn();
            tbCallerNameColumn.DataPropertyName = "CallerName";
            tbCallerNameColumn.HeaderText = "Caller Name";
            tbCallerNameColumn.Name = "gvCallerName";
            DataGridViewTextBoxColumn tbCallerIDColumn = new DataGridViewTextBoxColumn();
            tbCallerIDColumn.DataPropertyName = "CallerID";
            tbCallerIDColumn.HeaderText = "Caller ID";
            tbCallerIDColumn.Name = "gvCallerID";
            DataGridViewTextBoxColumn dvcCallStatusID = new DataGridViewTextBoxColumn();
            dvcCallStatusID.DataPropertyName = "CallStatusID";
            dvcCallStatusID.HeaderText = "";
            dvcCallStatusID.Visible = false;
            dvcCallStatusID.Name = "gvcCallStatusID";
            DataGridViewTextBoxColumn dvcCallStatus = new DataGridViewTextBoxColumn();
            dvcCallStatus.DataPropertyName = "CallStatus";
            dvcCallStatus.HeaderText = "";
            dvcCallStatus.Visible = false;
            dvcCallStatus.Name = "gvcCallStatusText";
            callLogGridView.Columns.Add(icCallLogColumn);
            callLogGridView.Columns.Add(tbCallTimeColumn);
            callLogGridView.Columns.Add(tbCallFromColumn);
            callLogGridView.Columns.Add(tbCallToColumn);
            callLogGridView.Columns.Add(tbCallerNameColumn);
            callLogGridView.Columns.Add(tbCallerIDColumn);
            callLogGridView.Columns.Add(dvcCallStatusID);
            callLogGridView.Columns.Add(dvcCallStatus);
        }

        private void LoadIcons()
        {
            int rBound = dgvCallLog.RowCount - 1;
            for (int row = 0; row <= rBound; row++)
            {
                int cBound = dgvCallLog.Columns.Count - 1;
                for (int col = 0; col <= cBound; col++)
                    DoDatabind(row, col);
            }
        }

        private int DoDatabind(int row, int column) // For the icons
        {
            if (column == 0)
            {
                var cellImg = (DataGridViewImageCell)dgvCallLog.Rows[row].Cells[column];
                long colVal = -1L;
                var colValObj = dgvCallLog.Rows[row].Cells["gvcCallStatusID"].Value;
                if (colValObj is long)
                {
                    colVal = Conversions.ToLong(colValObj);
                }
                else if (colValObj is string)
                {
                    if (!long.TryParse(Conversions.ToString(colValObj), out colVal))
                        colVal = -1L;
                }
                try
                {
                    cellImg.ToolTipText = Conversions.ToString(dgvCallLog.Rows[row].Cells["gvcCallStatusText"].Value); //This is the column with the texts/
                    switch (colVal - 1L)
                    {
                        case 0L:
                        case 2L:
                        case 3L:
                            {
                                System.Drawing.Icon statusIcon = My.Resources.Resources.ico_safebit;
                                cellImg.Value = new Icon(statusIcon, 16, 16).ToBitmap();
                                break;
                            }

                        case 1L:
                            {
                                System.Drawing.Icon statusIcon = My.Resources.Resources.ico_safebit;
                                cellImg.Value = new Icon(statusIcon, 16, 16).ToBitmap();
                                break;
                            }

                        case 4L:
                        case 5L:
                        case 6L:
                            {
                                System.Drawing.Icon statusIcon = My.Resources.Resources.ico_safebit;
                                cellImg.Value = new Icon(statusIcon, 16, 16).ToBitmap();
                                break;
                            }

                        case 7L:
                            {
                                System.Drawing.Icon statusIcon = My.Resources.Resources.ico_safebit;
                                cellImg.Value = new Icon(statusIcon, 16, 16).ToBitmap();
                                break;
                            }
                    }
                }
                catch (Exception ex)
                {
                }
            }

            return 0;
        }

        private void dgvCallLog_SelectionChanged(object sender, EventArgs e)
        {
            var callLogGridView = sender as DataGridView;
            if (callLogGridView != null)
            {
                DataGridView dgv = callLogGridView;
                if (dgv.SelectedRows.Count > 0)
                    ViewSelectedRow(dgv.SelectedRows);
            }
        }

        private void ViewSelectedRow(DataGridViewSelectedRowCollection selectedRows)
        {
            if (selectedRows.Count == 1)
            {
                lblSelectedCall.Text = GetCallLogRowForScreen(selectedRows[0]);
            }
            else if (selectedRows.Count > 1)
                lblSelectedCall.Text = "(" + selectedRows.Count + " records selected)";
            else
                lblSelectedCall.Text = "";
        }

        private string GetCallLogRowForScreen(DataGridViewRow aRow)
        {
            return "[" + aRow.Cells["gvcCallTime"].Value.ToString() + "]: " + aRow.Cells["gvcCallStatusText"].Value.ToString();
        }

        private string GetCallLogRowForExport(DataGridViewRow aRow)
        {
            string retval = "";
            retval += "\"" + aRow.Cells["gvcCallTime"].Value.ToString() + "\",";
            retval += "\"" + aRow.Cells["gvcCallFrom"].Value.ToString() + "\",";
            retval += "\"" + aRow.Cells["gvcCallTo"].Value.ToString() + "\",";
            retval += "\"" + aRow.Cells["gvCallerName"].Value.ToString() + "\",";
            retval += "\"" + aRow.Cells["gvCallerID"].Value.ToString() + "\",";
            retval += "\"" + aRow.Cells["gvcCallStatusID"].Value.ToString() + ": " + aRow.Cells["gvcCallStatusText"].Value.ToString() + "\"";
            return retval;
        }

        private void dgvCallLog_Sorted(object sender, EventArgs e)
        {
            LoadIcons();
        }

        private void cbFilterIncomming_CheckedChanged(object sender, EventArgs e)
        {
            if (dataAdapter != null)
            {
                dataAdapter.SelectIncomming = cbFilterIncomming.Checked;
                LoadData();
            }
        }

        private void cbFilterOutgoing_CheckedChanged(object sender, EventArgs e)
        {
            if (dataAdapter != null)
            {
                dataAdapter.SelectOutgoing = cbFilterOutgoing.Checked;
                LoadData();
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            var mbe = e as MouseEventArgs;
            if (mbe != null)
                btnExport.ContextMenuStrip.Show(btnExport, new Point(mbe.X, mbe.Y));
            else
                btnExport.ContextMenuStrip.Show(btnExport, new Point(0, btnExport.Height));
        }

        private void cmiExportAllToClipboardItem_Click(object sender, EventArgs e)
        {
            if (CheckClipBoardEmpty())
            {
                try
                {
                    BgwExportMission = RowExportMission.ToClipboard;
                    BgwExportSelection = RowExportSelection.AllRows;
                }
                catch (Exception ex)
                {
                    lblSelectedCall.Text = "Unable to request new export while log is exporting.";
                    return;
                }

                if (!bgwExport.IsBusy)
                    bgwExport.RunWorkerAsync();
            }
        }

        private void cmiExportSelectedToClipboardItem_Click(object sender, EventArgs e)
        {
            if (CheckClipBoardEmpty())
            {
                try
                {
                    BgwExportMission = RowExportMission.ToClipboard;
                    BgwExportSelection = RowExportSelection.SelectedRows;
                }
                catch (Exception ex)
                {
                    lblSelectedCall.Text = "Unable to request new export while log is exporting.";
                    return;
                }

                if (!bgwExport.IsBusy)
                    bgwExport.RunWorkerAsync();
            }
        }

        private bool CheckClipBoardEmpty()
        {
            bool retval;
            if (Clipboard.GetDataObject()?.GetDataPresent(typeof(string)) == true)
            {
                if (MessageBox.Show("The clipboard currently holds data, this data will be overwritten, are you sure to copy the log to the clipboard?", My.MyProject.Application.Info.ProductName, MessageBoxButtons.OKCancel) != DialogResult.OK)
                {
                    lblSelectedCall.Text = "Export cancelled";
                    retval = false;
                }
                else
                {
                    retval = true;
                }
            }
            else
            {
                retval = true;
            }

            return retval;
        }

        private DataLogClass dataAdapter;
        private string exportResult;
        private bool BackgroundWorkerInProgress;
        private RowExportMission bgwExportMission;
        private RowExportSelection bgwExportSelection;

        private bool ExportInProgress
        {
            get
            {
                return BackgroundWorkerInProgress; // to encapsulate code
            }
        }

        private RowExportMission BgwExportMission
        {
            get
            {
                return bgwExportMission; // to encapsulate code
            }

            set
            {
                if (!ExportInProgress)
                    bgwExportMission = value;
                else
                    throw new Exception("Unable to change while exporting");
            }
        }

        private RowExportSelection BgwExportSelection
        {
            get
            {
                return bgwExportSelection; // to encapsulate code
            }

            set
            {
                if (!ExportInProgress)
                    bgwExportSelection = value;
                else
                    throw new Exception("Unable to change while exporting");
            }
        }

        private enum RowExportSelection
        {
            Undefined = -1,
            AllRows = 0,
            SelectedRows = 1
        }

        private enum RowExportMission
        {
            Undefined = -1,
            ToClipboard = 0,
            ToFile = 1
        }

        private void bgwExport_DoWork(object sender, DoWorkEventArgs e)
        {
            bgwExport.ReportProgress(0);
            int currentRecord = 0;
            int maxRecords;
            switch (BgwExportSelection)
            {
                case RowExportSelection.SelectedRows:
                    {
                        maxRecords = dgvCallLog.SelectedRows.Count;
                        break;
                    }

                case RowExportSelection.AllRows:
                    {
                        maxRecords = dgvCallLog.Rows.Count;
                        break;
                    }

                default:
                    {
                        maxRecords = 0;
                        break;
                    }
            }

            if (maxRecords <= 0)
            {
                bgwExport.ReportProgress(100);
                return;
            }

            switch (BgwExportMission)
            {
                case RowExportMission.ToClipboard:
                    {
                        string export = string.Empty;
                        if (BgwExportSelection == RowExportSelection.AllRows)
                        {
                            foreach (DataGridViewRow aRow in dgvCallLog.Rows)
                            {
                                currentRecord += 1;
                                export = export + GetCallLogRowForExport(aRow) + "\r\n";
                                bgwExport.ReportProgress(CalculatePercentageDone(currentRecord, maxRecords));
                            }
                        }
                        else
                        {
                            foreach (DataGridViewRow aRow in dgvCallLog.SelectedRows)
                            {
                                currentRecord += 1;
                                export = export + GetCallLogRowForExport(aRow) + "\r\n";
                                bgwExport.ReportProgress(CalculatePercentageDone(currentRecord, maxRecords));
                            }
                        }

                        exportResult = export;
                        break;
                    }

                case RowExportMission.ToFile:
                    {
                        throw new NotImplementedException("To File routine not available yet");
                    }
            }
        }

        private int CalculatePercentageDone(int iCurrentRecord, int iMaxRecords)
        {
            if (iMaxRecords > 0)
            {
                return Convert.ToInt32(Math.Round(100d * iCurrentRecord / iMaxRecords));
            }
            else
            {
                return 100;
            }
        }

        private void bgwExport_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            string sSelection = "";
            switch (BgwExportSelection)
            {
                case RowExportSelection.AllRows:
                    {
                        sSelection = "all";
                        break;
                    }

                case RowExportSelection.SelectedRows:
                    {
                        sSelection = "selected";
                        break;
                    }
            }

            string sMission = "";
            switch (BgwExportMission)
            {
                case RowExportMission.ToClipboard:
                    {
                        sMission = "clipboard";
                        break;
                    }

                case RowExportMission.ToFile:
                    {
                        sMission = "file";
                        break;
                    }
            }

            lblSelectedCall.Text = "Exporting " + sSelection + " rows to " + sMission + ". \r\nProgress: " + Conversions.ToString(e.ProgressPercentage) + "%";
        }

        private void bgwExport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!string.IsNullOrEmpty(exportResult))
            {
                Clipboard.Clear();
                Clipboard.SetDataObject(exportResult, true);
            }
        }

        // Component overrides dispose to clean up the component list.
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components != null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new Container();
            dgvCallLog = new DataGridView();
            cbFilterIncomming = new CheckBox();
            cbFilterOutgoing = new CheckBox();
            pnlLogGrid = new Panel();
            pnlCallLogControl = new Panel();
            btnExport = new Button();
            cmExportMenu = new ContextMenuStrip(components);
            cmiExportAllMenu = new ToolStripMenuItem();
            cmiExportAllToClipboardItem = new ToolStripMenuItem();
            cmiExportAllToFileItem = new ToolStripMenuItem();
            cmiExportSelectedMenu = new ToolStripMenuItem();
            cmiExportSelectedToClipboardItem = new ToolStripMenuItem();
            cmiExportSelectedToFileItem = new ToolStripMenuItem();
            lblSelectedCall = new Label();
            icCallLogIcon = new DataGridViewImageColumn();
            CallTime = new DataGridViewTextBoxColumn();
            CallFrom = new DataGridViewTextBoxColumn();
            CallTo = new DataGridViewTextBoxColumn();
            Caller = new DataGridViewTextBoxColumn();
            CallStatus = new DataGridViewTextBoxColumn();
            CallStatusDescription = new DataGridViewTextBoxColumn();
            bgwExport = new BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)dgvCallLog).BeginInit();
            pnlLogGrid.SuspendLayout();
            pnlCallLogControl.SuspendLayout();
            cmExportMenu.SuspendLayout();
            SuspendLayout();
            // 
            // dgvCallLog
            // 
            dgvCallLog.AllowUserToAddRows = false;
            dgvCallLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvCallLog.Dock = DockStyle.Fill;
            dgvCallLog.Location = new Point(10, 10);
            dgvCallLog.Name = "dgvCallLog";
            dgvCallLog.ReadOnly = true;
            dgvCallLog.Size = new Size(411, 342);
            dgvCallLog.TabIndex = 0;
            // 
            // cbFilterIncomming
            // 
            cbFilterIncomming.Appearance = Appearance.Button;
            cbFilterIncomming.Checked = true;
            cbFilterIncomming.CheckState = CheckState.Checked;
            cbFilterIncomming.Dock = DockStyle.Left;
            cbFilterIncomming.Location = new Point(10, 10);
            cbFilterIncomming.Name = "cbFilterIncomming";
            cbFilterIncomming.Size = new Size(55, 55);
            cbFilterIncomming.TabIndex = 1;
            cbFilterIncomming.Text = "In";
            cbFilterIncomming.TextAlign = ContentAlignment.MiddleCenter;
            cbFilterIncomming.UseVisualStyleBackColor = true;
            // 
            // cbFilterOutgoing
            // 
            cbFilterOutgoing.Appearance = Appearance.Button;
            cbFilterOutgoing.Checked = true;
            cbFilterOutgoing.CheckState = CheckState.Checked;
            cbFilterOutgoing.Dock = DockStyle.Left;
            cbFilterOutgoing.Location = new Point(65, 10);
            cbFilterOutgoing.Name = "cbFilterOutgoing";
            cbFilterOutgoing.Size = new Size(55, 55);
            cbFilterOutgoing.TabIndex = 1;
            cbFilterOutgoing.Text = "Out";
            cbFilterOutgoing.TextAlign = ContentAlignment.MiddleCenter;
            cbFilterOutgoing.UseVisualStyleBackColor = true;
            // 
            // pnlLogGrid
            // 
            pnlLogGrid.Controls.Add(dgvCallLog);
            pnlLogGrid.Dock = DockStyle.Fill;
            pnlLogGrid.Location = new Point(0, 0);
            pnlLogGrid.Name = "pnlLogGrid";
            pnlLogGrid.Padding = new Padding(10);
            pnlLogGrid.Size = new Size(431, 362);
            pnlLogGrid.TabIndex = 2;
            // 
            // pnlCallLogControl
            // 
            pnlCallLogControl.Controls.Add(btnExport);
            pnlCallLogControl.Controls.Add(lblSelectedCall);
            pnlCallLogControl.Controls.Add(cbFilterOutgoing);
            pnlCallLogControl.Controls.Add(cbFilterIncomming);
            pnlCallLogControl.Dock = DockStyle.Bottom;
            pnlCallLogControl.Location = new Point(0, 362);
            pnlCallLogControl.Name = "pnlCallLogControl";
            pnlCallLogControl.Padding = new Padding(10);
            pnlCallLogControl.Size = new Size(431, 75);
            pnlCallLogControl.TabIndex = 3;
            // 
            // btnExport
            // 
            btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            btnExport.ContextMenuStrip = cmExportMenu;
            btnExport.Location = new Point(363, 10);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(55, 55);
            btnExport.TabIndex = 3;
            btnExport.Text = "Export";
            btnExport.UseVisualStyleBackColor = true;
            // 
            // cmExportMenu
            // 
            cmExportMenu.Items.AddRange(new ToolStripItem[] { cmiExportAllMenu, cmiExportSelectedMenu });
            cmExportMenu.Name = "cmExportMenu";
            cmExportMenu.Size = new Size(196, 70);
            // 
            // cmiExportAllMenu
            // 
            cmiExportAllMenu.DropDownItems.AddRange(new ToolStripItem[] { cmiExportAllToClipboardItem, cmiExportAllToFileItem });
            cmiExportAllMenu.Name = "cmiExportAllMenu";
            cmiExportAllMenu.Size = new Size(195, 22);
            cmiExportAllMenu.Text = "Export all records";
            // 
            // cmiExportAllToClipboardItem
            // 
            cmiExportAllToClipboardItem.Name = "cmiExportAllToClipboardItem";
            cmiExportAllToClipboardItem.Size = new Size(141, 22);
            cmiExportAllToClipboardItem.Text = "To clipboard";
            // 
            // cmiExportAllToFileItem
            // 
            cmiExportAllToFileItem.Enabled = false;
            cmiExportAllToFileItem.Name = "cmiExportAllToFileItem";
            cmiExportAllToFileItem.Size = new Size(141, 22);
            cmiExportAllToFileItem.Text = "To file...";
            // 
            // cmiExportSelectedMenu
            // 
            cmiExportSelectedMenu.DropDownItems.AddRange(new ToolStripItem[] { cmiExportSelectedToClipboardItem, cmiExportSelectedToFileItem });
            cmiExportSelectedMenu.Name = "cmiExportSelectedMenu";
            cmiExportSelectedMenu.Size = new Size(195, 22);
            cmiExportSelectedMenu.Text = "Export selected records";
            // 
            // cmiExportSelectedToClipboardItem
            // 
            cmiExportSelectedToClipboardItem.Name = "cmiExportSelectedToClipboardItem";
            cmiExportSelectedToClipboardItem.Size = new Size(141, 22);
            cmiExportSelectedToClipboardItem.Text = "To clipboard";
            // 
            // cmiExportSelectedToFileItem
            // 
            cmiExportSelectedToFileItem.Enabled = false;
            cmiExportSelectedToFileItem.Name = "cmiExportSelectedToFileItem";
            cmiExportSelectedToFileItem.Size = new Size(141, 22);
            cmiExportSelectedToFileItem.Text = "To file...";
            // 
            // lblSelectedCall
            // 
            lblSelectedCall.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblSelectedCall.Location = new Point(126, 10);
            lblSelectedCall.Name = "lblSelectedCall";
            lblSelectedCall.Size = new Size(231, 55);
            lblSelectedCall.TabIndex = 2;
            // 
            // icCallLogIcon
            // 
            icCallLogIcon.Name = "icCallLogIcon";
            // 
            // CallTime
            // 
            CallTime.Name = "CallTime";
            // 
            // CallFrom
            // 
            CallFrom.Name = "CallFrom";
            // 
            // CallTo
            // 
            CallTo.Name = "CallTo";
            // 
            // Caller
            // 
            Caller.Name = "Caller";
            // 
            // CallStatus
            // 
            CallStatus.Name = "CallStatus";
            // 
            // CallStatusDescription
            // 
            CallStatusDescription.Name = "CallStatusDescription";
            // 
            // bgwExport
            // 
            bgwExport.WorkerReportsProgress = true;
            bgwExport.WorkerSupportsCancellation = true;
            // 
            // FormCallLog
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(431, 437);
            Controls.Add(pnlLogGrid);
            Controls.Add(pnlCallLogControl);
            MinimumSize = new Size(300, 300);
            Name = "frmCallLog";
            Text = "Call log";
            ((System.ComponentModel.ISupportInitialize)dgvCallLog).EndInit();
            pnlLogGrid.ResumeLayout(false);
            pnlCallLogControl.ResumeLayout(false);
            cmExportMenu.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
