/*
 * Keeps a call history and a debug log in one window with two tabs. Each logged history item goes
 * into a History store. After every change, the Received and Dialed branches of the tree are
 * rebuilt from that store, and each node is tagged with its item's CallUniqueID so selection,
 * delete and call-back can look the item up again. Debug text is only appended to the rich text
 * box and can be read back with ExportDebug. Call-back does not dial; it raises
 * CallInitiatedFromHistory with a callback item for the owner to handle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TallaLor;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Xml.Serialization;

namespace BRIRINEX
{
    public partial class FormDebugConsole
    {
        /// <summary>
        /// Source of truth for the history; the tree is always redrawn from it rather than edited
        /// in place.
        /// </summary>
        private readonly History historyManager;
        /// <summary>
        /// Root group nodes kept as fields so UpdateHistory can refill their children without
        /// touching the roots themselves.
        /// </summary>
        private TreeNode tnCallsReceived;
        private TreeNode tnCallsDialed;

        /// <summary>
        /// Raised only from the call-back button, carrying the item built by GetCallbackItem rather
        /// than the stored history item.
        /// </summary>
        public delegate void CallInitiatedFromHistoryEventHandler(AsteriskHistoryItem callItem);
        public event CallInitiatedFromHistoryEventHandler CallInitiatedFromHistory;

        public FormDebugConsole()
        {
            this.FormClosing += frmDebugConsole_FormClosing;
            this.InitializeComponent();
            // Control events are wired after InitializeComponent because the controls only exist
            // once it has run.
            this.tvHistory.AfterSelect += tvHistory_AfterSelect;
            this.btnCallBack.Click += btnCallBack_Click;
            this.btnDeleteHistoryItem.Click += btnDeleteHistoryItem_Click;
            this.btnDebugHistory.Click += btnDebugHistory_Click;
            this.Icon = My.Resources.Resources.ico_renronor;
            this.historyManager = new History();
            InitializeTree();
        }

        private void InitializeTree()
        {
            this.tnCallsReceived = new TreeNode("Received");
            this.tnCallsDialed = new TreeNode("Dialed");
            // Nothing is selected yet, so call-back and delete start disabled; the root nodes
            // carry no Tag, which keeps them disabled whenever a root is selected.
            SetButtonsActive(false);
            this.tvHistory.Nodes.AddRange(new TreeNode[] { this.tnCallsReceived, this.tnCallsDialed });
        }

        public void LogDebugEvent(Dictionary<string, object> debugEvent)
        {
            // Each key is written on its own line, followed by an extra blank line that separates
            // one event from the next.
            this.rtbDebugBox.AppendText(this.GetHashTabelString(debugEvent));
            this.rtbDebugBox.AppendText("\r\n");
        }

        public void LogDebugEvent(string debugEvent)
        {
            this.rtbDebugBox.AppendText(debugEvent);
            this.rtbDebugBox.AppendText("\r\n");
        }

        public void LogHistoryEvent(AsteriskHistoryItem historyEvent)
        {
            this.historyManager.Add(historyEvent);
            this.UpdateHistory();
        }

        private void UpdateHistory()
        {
            // Both branches are cleared and refilled on every update, so any current selection
            // under them is lost.
            this.tnCallsDialed.Nodes.Clear();
            this.tnCallsReceived.Nodes.Clear();
            this.tnCallsDialed.Nodes.AddRange(this.GetHistoryAsTreeNodes(
                this.historyManager.GetArray(HistoryType.Dialed)));
            this.tnCallsReceived.Nodes.AddRange(this.GetHistoryAsTreeNodes(
                this.historyManager.GetArray(HistoryType.Received)));
            this.tvHistory.Refresh();
        }

        private TreeNode[] GetHistoryAsTreeNodes(AsteriskHistoryItem[] history)
        {
            TreeNode[] result = new TreeNode[history.Length];
            int count = 0;

            foreach (AsteriskHistoryItem item in history)
            {
                // The Tag holds the item's unique ID, not the item, so later lookups go back
                // through historyManager.
                result[count] = new TreeNode(item.ToString()) { Tag = item.CallUniqueID };
                count++;
            }

            return result;
        }

        private void SetButtonsActive(bool active)
        {
            this.btnCallBack.Enabled = active;
            this.btnDeleteHistoryItem.Enabled = active;
        }

        private void tvHistory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only item nodes have a Tag, so selecting the Received or Dialed root disables the
            // buttons and blanks the info box.
            this.SetButtonsActive(e.Node.Tag != null);
            AsteriskHistoryItem item = this.GetHistoryItemByID(Conversions.ToString(e.Node.Tag));
            if (item != null)
            {
                this.tbHistoryInfo.Text = item.ToString();
            }
            else
            {
                this.tbHistoryInfo.Text = "";
            }
        }

        private string GetHashTabelString(Dictionary<string, object> data)
        {
            string result = "";
            foreach (string key in data.Keys)
            {
                try
                {
                    // For example {"Event": "Hangup"} gives "Event = Hangup\r\n"; if converting a
                    // value throws, "ERROR IN ROW" is written for that key instead.
                    result += key + " = " + Conversions.ToString(data[key]) + "\r\n";
                }
                catch (Exception)
                {
                    result += "ERROR IN ROW";
                }
            }
            return result;
        }

        /// <summary>
        /// Closing by the user only hides the form, so the history and debug text stay in memory
        /// until the process ends; an application exit or shutdown closes it.
        /// </summary>
        private void frmDebugConsole_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.Hide();
            }
        }

        public AsteriskHistoryItem[] Export()
        {
            return this.historyManager.GetArray();
        }

        public void Import(AsteriskHistoryItem[] oldHistory)
        {
            // Replaces the whole store and then redraws the tree from it.
            this.historyManager.SetArray(oldHistory);
            this.UpdateHistory();
        }

        public string ExportDebug()
        {
            return this.rtbDebugBox.Text;
        }

        public AsteriskHistoryItem GetHistoryItemByID(string historyID)
        {
            return this.historyManager.GetItem(historyID);
        }

        private void btnDebugHistory_Click(object sender, EventArgs e)
        {
            XmlSerializer xs = new XmlSerializer(typeof(AsteriskHistoryItem[]));
            StringWriter sw = new StringWriter();
            // Serializes the whole history as an XML array of AsteriskHistoryItem, appends it to
            // the debug text and switches to the Debug tab so it is visible.
            xs.Serialize(sw, this.Export());
            this.rtbDebugBox.AppendText(sw.ToString() + "\r\n\r\n");
            this.tcTabs.SelectTab(this.tpDebug);
        }

        private void btnDeleteHistoryItem_Click(object sender, EventArgs e)
        {
            if (this.tvHistory.SelectedNode.Tag != null)
            {
                string itemID = Conversions.ToString(this.tvHistory.SelectedNode.Tag);
                // An item whose Tag converts to an empty ID cannot be removed by ID, so the user
                // is told instead.
                if (itemID != null && !itemID.Equals(string.Empty))
                {
                    this.historyManager.Remove(itemID);
                    this.UpdateHistory();
                    // The selected item no longer exists after the rebuild, so its details are
                    // cleared.
                    this.tbHistoryInfo.Text = "";
                }
                else
                {
                    Interaction.MsgBox("This item cannot be deleted", MsgBoxStyle.Exclamation, "Unable to delete");
                }
            }
        }

        private void btnCallBack_Click(object sender, EventArgs e)
        {
            if (this.tvHistory.SelectedNode.Tag != null)
            {
                AsteriskHistoryItem item = this.GetHistoryItemByID(Conversions.ToString(this.tvHistory.SelectedNode.Tag));
                AsteriskHistoryItem callbackItem = item.GetCallbackItem(true);
                if (CallInitiatedFromHistory != null) CallInitiatedFromHistory(callbackItem);
            }
        }
    }
}
