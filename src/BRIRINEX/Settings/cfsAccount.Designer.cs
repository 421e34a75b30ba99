using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace BRIRINEX.Settings
{
    public partial class cfsAccount : System.Windows.Forms.UserControl, ISettings
    {

        //UserControl overrides dispose to clean up the component list.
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

        private System.ComponentModel.IContainer components;

        internal System.Windows.Forms.GroupBox grbUserCredentials;
        internal System.Windows.Forms.TextBox tbUserName;

        internal System.Windows.Forms.TextBox tbUserName_2
        {
            get
            {
                return this.tbUserName;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.tbUserName_TextChanged;
                if (this.tbUserName != null)
                {
                    this.tbUserName.TextChanged -= TextChangedEventHandler;
                }

                this.tbUserName = value;
                if (this.tbUserName != null)
                {
                    this.tbUserName.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label lblPassword;
        internal System.Windows.Forms.Label lblUserName;
        internal System.Windows.Forms.TextBox tbPassword;

        internal System.Windows.Forms.TextBox tbPassword_2
        {
            get
            {
                return this.tbPassword;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.tbPassword_TextChanged;
                if (this.tbPassword != null)
                {
                    this.tbPassword.TextChanged -= TextChangedEventHandler;
                }

                this.tbPassword = value;
                if (this.tbPassword != null)
                {
                    this.tbPassword.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label lblPortNumber;


        internal System.Windows.Forms.TextBox tbDescription;

        internal System.Windows.Forms.TextBox tbDescription_2
        {
            get
            {
                return this.tbDescription;
            }

            set
            {
                System.Windows.Forms.KeyPressEventHandler KeyPressEventDelegate = this.tbDescription_KeyPress;
                System.EventHandler TextChangedEventHandler = this.tbDescription_TextChanged;
                if (this.tbDescription != null)
                {
                    this.tbDescription.KeyPress -= KeyPressEventDelegate;
                    this.tbDescription.TextChanged -= TextChangedEventHandler;
                }

                this.tbDescription = value;
                if (this.tbDescription != null)
                {
                    this.tbDescription.KeyPress += KeyPressEventDelegate;
                    this.tbDescription.TextChanged += TextChangedEventHandler;
                }
            }
        }


        internal System.Windows.Forms.TextBox tbServerName;

        internal System.Windows.Forms.TextBox tbServerName_2
        {
            get
            {
                return this.tbServerName;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.tbServerName_TextChanged;
                if (this.tbServerName != null)
                {
                    this.tbServerName.TextChanged -= TextChangedEventHandler;
                }

                this.tbServerName = value;
                if (this.tbServerName != null)
                {
                    this.tbServerName.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label lblServerName;
        internal System.Windows.Forms.Button btnDelete;

        internal System.Windows.Forms.Button btnDelete_2
        {
            get
            {
                return this.btnDelete;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnDelete_Click;
                if (this.btnDelete != null)
                {
                    this.btnDelete.Click -= ClickEventHandler;
                }

                this.btnDelete = value;
                if (this.btnDelete != null)
                {
                    this.btnDelete.Click += ClickEventHandler;
                }
            }
        }

        private System.Windows.Forms.NumericUpDown nudPortNumber;

        internal System.Windows.Forms.NumericUpDown nudPortNumber2
        {
            get
            {
                return this.nudPortNumber;
            }

            set
            {
                System.Windows.Forms.KeyPressEventHandler KeyPressEventDelegate = nudPortNumber_KeyPress;
                System.EventHandler ValueChangedEventHandler = nudPortNumber_ValueChanged;
                if (this.nudPortNumber != null)
                {
                    this.nudPortNumber.KeyPress -= KeyPressEventDelegate;
                    this.nudPortNumber.ValueChanged -= ValueChangedEventHandler;
                }

                this.nudPortNumber = value;
                if (this.nudPortNumber != null)
                {
                    this.nudPortNumber.KeyPress += KeyPressEventDelegate;
                    this.nudPortNumber.ValueChanged += ValueChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage tabServer;
        internal System.Windows.Forms.PictureBox PictureBox1;
        internal System.Windows.Forms.TabPage tabMonitored;
        internal System.Windows.Forms.DataGridView DataGridView1;

        internal System.Windows.Forms.DataGridView DataGridView1_1
        {
            get
            {
                return this.DataGridView1;
            }

            set
            {
                System.Windows.Forms.DataGridViewCellEventHandler CellValueChangedEventHandler = this.DataGridView1_CellValueChanged;
                System.Windows.Forms.DataGridViewRowsRemovedEventHandler RowsRemovedEventDelegate = this.DataGridView1_RowsRemoved;
                System.EventHandler SortedEventHandler = this.DataGridView1_Sorted;
                if (this.DataGridView1 != null)
                {
                    this.DataGridView1.CellValueChanged -= CellValueChangedEventHandler;
                    this.DataGridView1.RowsRemoved -= RowsRemovedEventDelegate;
                    this.DataGridView1.Sorted -= SortedEventHandler;
                }

                this.DataGridView1 = value;
                if (this.DataGridView1 != null)
                {
                    this.DataGridView1.CellValueChanged += CellValueChangedEventHandler;
                    this.DataGridView1.RowsRemoved += RowsRemovedEventDelegate;
                    this.DataGridView1.Sorted += SortedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TabPage tabMyExtension;
        internal System.Windows.Forms.TextBox tbExtension;

        internal System.Windows.Forms.TextBox tbExtension_2
        {
            get
            {
                return this.tbExtension;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.tbExtension_TextChanged;
                if (this.tbExtension != null)
                {
                    this.tbExtension.TextChanged -= TextChangedEventHandler;
                }

                this.tbExtension = value;
                if (this.tbExtension != null)
                {
                    this.tbExtension.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label Label2;
        internal System.Windows.Forms.TextBox tbContext;

        internal System.Windows.Forms.TextBox tbContext_2
        {
            get
            {
                return this.tbContext;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.tbContext_TextChanged;
                if (this.tbContext != null)
                {
                    this.tbContext.TextChanged -= TextChangedEventHandler;
                }

                this.tbContext = value;
                if (this.tbContext != null)
                {
                    this.tbContext.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Label lblContext;
        internal System.Windows.Forms.TabPage tabEventCatchers;
        internal System.Windows.Forms.GroupBox GroupBox4;
        internal System.Windows.Forms.Button btnECOnOutgoing;

        internal System.Windows.Forms.Button btnECOnOutgoing_2
        {
            get
            {
                return this.btnECOnOutgoing;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnOutgoing_Click;
                if (this.btnECOnOutgoing != null)
                {
                    this.btnECOnOutgoing.Click -= ClickEventHandler;
                }

                this.btnECOnOutgoing = value;
                if (this.btnECOnOutgoing != null)
                {
                    this.btnECOnOutgoing.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnECOnHangup;

        internal System.Windows.Forms.Button btnECOnHangup_2
        {
            get
            {
                return this.btnECOnHangup;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnHangup_Click;
                if (this.btnECOnHangup != null)
                {
                    this.btnECOnHangup.Click -= ClickEventHandler;
                }

                this.btnECOnHangup = value;
                if (this.btnECOnHangup != null)
                {
                    this.btnECOnHangup.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnECOnAnswer;

        internal System.Windows.Forms.Button btnECOnAnswer_2
        {
            get
            {
                return this.btnECOnAnswer;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnAnswer_Click;
                if (this.btnECOnAnswer != null)
                {
                    this.btnECOnAnswer.Click -= ClickEventHandler;
                }

                this.btnECOnAnswer = value;
                if (this.btnECOnAnswer != null)
                {
                    this.btnECOnAnswer.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnECOnRing;

        internal System.Windows.Forms.Button btnECOnRing_2
        {
            get
            {
                return this.btnECOnRing;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnRing_Click;
                if (this.btnECOnRing != null)
                {
                    this.btnECOnRing.Click -= ClickEventHandler;
                }

                this.btnECOnRing = value;
                if (this.btnECOnRing != null)
                {
                    this.btnECOnRing.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnInitiatedEnabled;

        internal System.Windows.Forms.CheckBox ECOnInitiatedEnabled_2
        {
            get
            {
                return this.ECOnInitiatedEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnOutgoingEnabled_CheckedChanged;
                if (this.ECOnInitiatedEnabled != null)
                {
                    this.ECOnInitiatedEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnInitiatedEnabled = value;
                if (this.ECOnInitiatedEnabled != null)
                {
                    this.ECOnInitiatedEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnInitiatedURI;

        internal System.Windows.Forms.TextBox ECOnInitiatedURI_2
        {
            get
            {
                return this.ECOnInitiatedURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnOutgoingURI_TextChanged;
                if (this.ECOnInitiatedURI != null)
                {
                    this.ECOnInitiatedURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnInitiatedURI = value;
                if (this.ECOnInitiatedURI != null)
                {
                    this.ECOnInitiatedURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnHangupEnabled;

        internal System.Windows.Forms.CheckBox ECOnHangupEnabled_2
        {
            get
            {
                return this.ECOnHangupEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnHangupEnabled_CheckedChanged;
                if (this.ECOnHangupEnabled != null)
                {
                    this.ECOnHangupEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnHangupEnabled = value;
                if (this.ECOnHangupEnabled != null)
                {
                    this.ECOnHangupEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnHangupURI;

        internal System.Windows.Forms.TextBox ECOnHangupURI_2
        {
            get
            {
                return this.ECOnHangupURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnHangupURI_TextChanged;
                if (this.ECOnHangupURI != null)
                {
                    this.ECOnHangupURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnHangupURI = value;
                if (this.ECOnHangupURI != null)
                {
                    this.ECOnHangupURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnAnswerEnabled;

        internal System.Windows.Forms.CheckBox ECOnAnswerEnabled_2
        {
            get
            {
                return this.ECOnAnswerEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnAnswerEnabled_CheckedChanged;
                if (this.ECOnAnswerEnabled != null)
                {
                    this.ECOnAnswerEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnAnswerEnabled = value;
                if (this.ECOnAnswerEnabled != null)
                {
                    this.ECOnAnswerEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnAnswerURI;

        internal System.Windows.Forms.TextBox ECOnAnswerURI_2
        {
            get
            {
                return this.ECOnAnswerURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnAnswerURI_TextChanged;
                if (this.ECOnAnswerURI != null)
                {
                    this.ECOnAnswerURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnAnswerURI = value;
                if (this.ECOnAnswerURI != null)
                {
                    this.ECOnAnswerURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnRingEnabled;

        internal System.Windows.Forms.CheckBox ECOnRingEnabled_2
        {
            get
            {
                return this.ECOnRingEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnRingEnabled_CheckedChanged;
                if (this.ECOnRingEnabled != null)
                {
                    this.ECOnRingEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnRingEnabled = value;
                if (this.ECOnRingEnabled != null)
                {
                    this.ECOnRingEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnRingURI;

        internal System.Windows.Forms.TextBox ECOnRingURI_2
        {
            get
            {
                return this.ECOnRingURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnRingURI_TextChanged;
                if (this.ECOnRingURI != null)
                {
                    this.ECOnRingURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnRingURI = value;
                if (this.ECOnRingURI != null)
                {
                    this.ECOnRingURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.GroupBox GroupBox2;
        internal System.Windows.Forms.Button btnECOnAsteriskLogoff;

        internal System.Windows.Forms.Button btnECOnAsteriskLogoff_2
        {
            get
            {
                return this.btnECOnAsteriskLogoff;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnAsteriskLogoff_Click;
                if (this.btnECOnAsteriskLogoff != null)
                {
                    this.btnECOnAsteriskLogoff.Click -= ClickEventHandler;
                }

                this.btnECOnAsteriskLogoff = value;
                if (this.btnECOnAsteriskLogoff != null)
                {
                    this.btnECOnAsteriskLogoff.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnECOnAsteriskConnected;

        internal System.Windows.Forms.Button btnECOnAsteriskConnected_2
        {
            get
            {
                return this.btnECOnAsteriskConnected;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnAsteriskConnected_Click;
                if (this.btnECOnAsteriskConnected != null)
                {
                    this.btnECOnAsteriskConnected.Click -= ClickEventHandler;
                }

                this.btnECOnAsteriskConnected = value;
                if (this.btnECOnAsteriskConnected != null)
                {
                    this.btnECOnAsteriskConnected.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnAsteriskLogoffEnabled;

        internal System.Windows.Forms.CheckBox ECOnAsteriskLogoffEnabled_2
        {
            get
            {
                return this.ECOnAsteriskLogoffEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnAsteriskLogoffEnabled_CheckedChanged;
                if (this.ECOnAsteriskLogoffEnabled != null)
                {
                    this.ECOnAsteriskLogoffEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnAsteriskLogoffEnabled = value;
                if (this.ECOnAsteriskLogoffEnabled != null)
                {
                    this.ECOnAsteriskLogoffEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnAsteriskLogoffURI;

        internal System.Windows.Forms.TextBox ECOnAsteriskLogoffURI_2
        {
            get
            {
                return this.ECOnAsteriskLogoffURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnAsteriskLogoffURI_TextChanged;
                if (this.ECOnAsteriskLogoffURI != null)
                {
                    this.ECOnAsteriskLogoffURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnAsteriskLogoffURI = value;
                if (this.ECOnAsteriskLogoffURI != null)
                {
                    this.ECOnAsteriskLogoffURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnAsteriskConnectedEnabled;

        internal System.Windows.Forms.CheckBox ECOnAsteriskConnectedEnabled_2
        {
            get
            {
                return this.ECOnAsteriskConnectedEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnAsteriskConnectedEnabled_CheckedChanged;
                if (this.ECOnAsteriskConnectedEnabled != null)
                {
                    this.ECOnAsteriskConnectedEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnAsteriskConnectedEnabled = value;
                if (this.ECOnAsteriskConnectedEnabled != null)
                {
                    this.ECOnAsteriskConnectedEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnAsteriskConnectedURI;

        internal System.Windows.Forms.TextBox ECOnAsteriskConnectedURI_2
        {
            get
            {
                return this.ECOnAsteriskConnectedURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnAsteriskConnectedURI_TextChanged;
                if (this.ECOnAsteriskConnectedURI != null)
                {
                    this.ECOnAsteriskConnectedURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnAsteriskConnectedURI = value;
                if (this.ECOnAsteriskConnectedURI != null)
                {
                    this.ECOnAsteriskConnectedURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.GroupBox GroupBox1;
        internal System.Windows.Forms.Button btnECballoonOutgoingCall;

        internal System.Windows.Forms.Button btnECballoonOutgoingCall_2
        {
            get
            {
                return this.btnECballoonOutgoingCall;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECballoonOutgoingCall_Click;
                if (this.btnECballoonOutgoingCall != null)
                {
                    this.btnECballoonOutgoingCall.Click -= ClickEventHandler;
                }

                this.btnECballoonOutgoingCall = value;
                if (this.btnECballoonOutgoingCall != null)
                {
                    this.btnECballoonOutgoingCall.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnECballoonIncomingCall;

        internal System.Windows.Forms.Button btnECballoonIncomingCall_2
        {
            get
            {
                return this.btnECballoonIncomingCall;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECballoonIncomingCall_Click;
                if (this.btnECballoonIncomingCall != null)
                {
                    this.btnECballoonIncomingCall.Click -= ClickEventHandler;
                }

                this.btnECballoonIncomingCall = value;
                if (this.btnECballoonIncomingCall != null)
                {
                    this.btnECballoonIncomingCall.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECballoonOutgoingCallEnabled;

        internal System.Windows.Forms.CheckBox ECballoonOutgoingCallEnabled_2
        {
            get
            {
                return this.ECballoonOutgoingCallEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECballoonOutgoingCallEnabled_CheckedChanged;
                if (this.ECballoonOutgoingCallEnabled != null)
                {
                    this.ECballoonOutgoingCallEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECballoonOutgoingCallEnabled = value;
                if (this.ECballoonOutgoingCallEnabled != null)
                {
                    this.ECballoonOutgoingCallEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECballoonIncomingCallEnabled;

        internal System.Windows.Forms.CheckBox ECballoonIncomingCallEnabled_2
        {
            get
            {
                return this.ECballoonIncomingCallEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECballoonIncomingCallEnabled_CheckedChanged;
                if (this.ECballoonIncomingCallEnabled != null)
                {
                    this.ECballoonIncomingCallEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECballoonIncomingCallEnabled = value;
                if (this.ECballoonIncomingCallEnabled != null)
                {
                    this.ECballoonIncomingCallEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECballoonIncomingCallURI;

        internal System.Windows.Forms.TextBox ECballoonIncomingCallURI_2
        {
            get
            {
                return this.ECballoonIncomingCallURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECballoonIncomingCallURI_TextChanged;
                if (this.ECballoonIncomingCallURI != null)
                {
                    this.ECballoonIncomingCallURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECballoonIncomingCallURI = value;
                if (this.ECballoonIncomingCallURI != null)
                {
                    this.ECballoonIncomingCallURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnMonExtSortDown;

        internal System.Windows.Forms.Button btnMonExtSortDown_2
        {
            get
            {
                return this.btnMonExtSortDown;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnMonExtSortDown_Click;
                if (this.btnMonExtSortDown != null)
                {
                    this.btnMonExtSortDown.Click -= ClickEventHandler;
                }

                this.btnMonExtSortDown = value;
                if (this.btnMonExtSortDown != null)
                {
                    this.btnMonExtSortDown.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnMonExtSortUp;

        internal System.Windows.Forms.Button btnMonExtSortUp_2
        {
            get
            {
                return this.btnMonExtSortUp;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnMonExtSortUp_Click;
                if (this.btnMonExtSortUp != null)
                {
                    this.btnMonExtSortUp.Click -= ClickEventHandler;
                }

                this.btnMonExtSortUp = value;
                if (this.btnMonExtSortUp != null)
                {
                    this.btnMonExtSortUp.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECballoonOutgoingCallURI;

        internal System.Windows.Forms.TextBox ECballoonOutgoingCallURI_2
        {
            get
            {
                return this.ECballoonOutgoingCallURI;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECballoonOutgoingCallURI_TextChanged;
                if (this.ECballoonOutgoingCallURI != null)
                {
                    this.ECballoonOutgoingCallURI.TextChanged -= TextChangedEventHandler;
                }

                this.ECballoonOutgoingCallURI = value;
                if (this.ECballoonOutgoingCallURI != null)
                {
                    this.ECballoonOutgoingCallURI.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnMonExtSortTop;

        internal System.Windows.Forms.Button btnMonExtSortTop_2
        {
            get
            {
                return this.btnMonExtSortTop;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnMonExtSortTop_Click;
                if (this.btnMonExtSortTop != null)
                {
                    this.btnMonExtSortTop.Click -= ClickEventHandler;
                }

                this.btnMonExtSortTop = value;
                if (this.btnMonExtSortTop != null)
                {
                    this.btnMonExtSortTop.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnMonExtSortBottom;

        internal System.Windows.Forms.Button btnMonExtSortBottom_2
        {
            get
            {
                return this.btnMonExtSortBottom;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnMonExtSortBottom_Click;
                if (this.btnMonExtSortBottom != null)
                {
                    this.btnMonExtSortBottom.Click -= ClickEventHandler;
                }

                this.btnMonExtSortBottom = value;
                if (this.btnMonExtSortBottom != null)
                {
                    this.btnMonExtSortBottom.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.DataGridViewTextBoxColumn NameCol;
        internal System.Windows.Forms.DataGridViewTextBoxColumn Extension;
        internal System.Windows.Forms.Button Button1;

        internal System.Windows.Forms.Button Button1_2
        {
            get
            {
                return this.Button1;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.Button1_Click;
                if (this.Button1 != null)
                {
                    this.Button1.Click -= ClickEventHandler;
                }

                this.Button1 = value;
                if (this.Button1 != null)
                {
                    this.Button1.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TabPage tabDialTransform;
        internal System.Windows.Forms.Button btnClnNumDel;

        internal System.Windows.Forms.Button btnClnNumDel_2
        {
            get
            {
                return this.btnClnNumDel;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnClnNumDel_Click;
                if (this.btnClnNumDel != null)
                {
                    this.btnClnNumDel.Click -= ClickEventHandler;
                }

                this.btnClnNumDel = value;
                if (this.btnClnNumDel != null)
                {
                    this.btnClnNumDel.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnClnNumSortTop;

        internal System.Windows.Forms.Button btnClnNumSortTop_2
        {
            get
            {
                return this.btnClnNumSortTop;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnClnNumSortTop_Click;
                if (this.btnClnNumSortTop != null)
                {
                    this.btnClnNumSortTop.Click -= ClickEventHandler;
                }

                this.btnClnNumSortTop = value;
                if (this.btnClnNumSortTop != null)
                {
                    this.btnClnNumSortTop.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnClnNumSortBottom;

        internal System.Windows.Forms.Button btnClnNumSortBottom_2
        {
            get
            {
                return this.btnClnNumSortBottom;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnClnNumSortBottom_Click;
                if (this.btnClnNumSortBottom != null)
                {
                    this.btnClnNumSortBottom.Click -= ClickEventHandler;
                }

                this.btnClnNumSortBottom = value;
                if (this.btnClnNumSortBottom != null)
                {
                    this.btnClnNumSortBottom.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnClnNumSortDown;

        internal System.Windows.Forms.Button btnClnNumSortDown_2
        {
            get
            {
                return this.btnClnNumSortDown;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnClnNumSortDown_Click;
                if (this.btnClnNumSortDown != null)
                {
                    this.btnClnNumSortDown.Click -= ClickEventHandler;
                }

                this.btnClnNumSortDown = value;
                if (this.btnClnNumSortDown != null)
                {
                    this.btnClnNumSortDown.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnClnNumSortUp;

        internal System.Windows.Forms.Button btnClnNumSortUp_2
        {
            get
            {
                return this.btnClnNumSortUp;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnClnNumSortUp_Click;
                if (this.btnClnNumSortUp != null)
                {
                    this.btnClnNumSortUp.Click -= ClickEventHandler;
                }

                this.btnClnNumSortUp = value;
                if (this.btnClnNumSortUp != null)
                {
                    this.btnClnNumSortUp.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.DataGridView DataGridView2;

        internal System.Windows.Forms.DataGridView DataGridView2_2
        {
            get
            {
                return this.DataGridView2;
            }

            set
            {
                System.Windows.Forms.DataGridViewCellEventHandler CellValueChangedEventHandler = this.DataGridView2_CellValueChanged;
                System.Windows.Forms.DataGridViewRowsRemovedEventHandler RowsRemovedEventDelegate = this.DataGridView2_RowsRemoved;
                System.EventHandler SortedEventHandler = this.DataGridView2_Sorted;
                System.Windows.Forms.DataGridViewDataErrorEventHandler DataErrorEventHandler = this.DataGridView2_DataError;
                System.Windows.Forms.DataGridViewRowEventHandler UserAddedRowEventHandler = this.DataGridView2_UserAddedRow;
                if (this.DataGridView2 != null)
                {
                    this.DataGridView2.CellValueChanged -= CellValueChangedEventHandler;
                    this.DataGridView2.RowsRemoved -= RowsRemovedEventDelegate;
                    this.DataGridView2.Sorted -= SortedEventHandler;
                    this.DataGridView2.DataError -= DataErrorEventHandler;
                    this.DataGridView2.UserAddedRow -= UserAddedRowEventHandler;
                }

                this.DataGridView2 = value;
                if (this.DataGridView2 != null)
                {
                    this.DataGridView2.CellValueChanged += CellValueChangedEventHandler;
                    this.DataGridView2.RowsRemoved += RowsRemovedEventDelegate;
                    this.DataGridView2.Sorted += SortedEventHandler;
                    this.DataGridView2.DataError += DataErrorEventHandler;
                    this.DataGridView2.UserAddedRow += UserAddedRowEventHandler;
                }
            }
        }

        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn1;
        internal System.Windows.Forms.DataGridViewTextBoxColumn DataGridViewTextBoxColumn2;
        internal System.Windows.Forms.DataGridViewCheckBoxColumn isRegEx;
        internal System.Windows.Forms.Button btnClnNumTemplate;

        internal System.Windows.Forms.Button btnClnNumTemplate_2
        {
            get
            {
                return this.btnClnNumTemplate;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnClnNumTemplate_Click;
                if (this.btnClnNumTemplate != null)
                {
                    this.btnClnNumTemplate.Click -= ClickEventHandler;
                }

                this.btnClnNumTemplate = value;
                if (this.btnClnNumTemplate != null)
                {
                    this.btnClnNumTemplate.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.GroupBox GroupBox3;
        internal System.Windows.Forms.Button btnECOnSessionUnlock;

        internal System.Windows.Forms.Button btnECOnSessionUnlock_2
        {
            get
            {
                return this.btnECOnSessionUnlock;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnSessionUnlock_Click;
                if (this.btnECOnSessionUnlock != null)
                {
                    this.btnECOnSessionUnlock.Click -= ClickEventHandler;
                }

                this.btnECOnSessionUnlock = value;
                if (this.btnECOnSessionUnlock != null)
                {
                    this.btnECOnSessionUnlock.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Button btnECOnSessionLock;

        internal System.Windows.Forms.Button btnECOnSessionLock_2
        {
            get
            {
                return this.btnECOnSessionLock;
            }

            set
            {
                System.EventHandler ClickEventHandler = this.btnECOnSessionLock_Click;
                if (this.btnECOnSessionLock != null)
                {
                    this.btnECOnSessionLock.Click -= ClickEventHandler;
                }

                this.btnECOnSessionLock = value;
                if (this.btnECOnSessionLock != null)
                {
                    this.btnECOnSessionLock.Click += ClickEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnSessionUnlockEnabled;

        internal System.Windows.Forms.CheckBox ECOnSessionUnlockEnabled_2
        {
            get
            {
                return this.ECOnSessionUnlockEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnSessionUnlockEnabled_CheckedChanged;
                if (this.ECOnSessionUnlockEnabled != null)
                {
                    this.ECOnSessionUnlockEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnSessionUnlockEnabled = value;
                if (this.ECOnSessionUnlockEnabled != null)
                {
                    this.ECOnSessionUnlockEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnSessionUnlock;

        internal System.Windows.Forms.TextBox ECOnSessionUnlock_2
        {
            get
            {
                return this.ECOnSessionUnlock;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnSessionUnlock_TextChanged;
                if (this.ECOnSessionUnlock != null)
                {
                    this.ECOnSessionUnlock.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnSessionUnlock = value;
                if (this.ECOnSessionUnlock != null)
                {
                    this.ECOnSessionUnlock.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.CheckBox ECOnSessionLockEnabled;

        internal System.Windows.Forms.CheckBox ECOnSessionLockEnabled_2
        {
            get
            {
                return this.ECOnSessionLockEnabled;
            }

            set
            {
                System.EventHandler CheckedChangedEventHandler = this.ECOnSessionLockEnabled_CheckedChanged;
                if (this.ECOnSessionLockEnabled != null)
                {
                    this.ECOnSessionLockEnabled.CheckedChanged -= CheckedChangedEventHandler;
                }

                this.ECOnSessionLockEnabled = value;
                if (this.ECOnSessionLockEnabled != null)
                {
                    this.ECOnSessionLockEnabled.CheckedChanged += CheckedChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.TextBox ECOnSessionLock;

        internal System.Windows.Forms.TextBox ECOnSessionLock_2
        {
            get
            {
                return this.ECOnSessionLock;
            }

            set
            {
                System.EventHandler TextChangedEventHandler = this.ECOnSessionLock_TextChanged;
                if (this.ECOnSessionLock != null)
                {
                    this.ECOnSessionLock.TextChanged -= TextChangedEventHandler;
                }

                this.ECOnSessionLock = value;
                if (this.ECOnSessionLock != null)
                {
                    this.ECOnSessionLock.TextChanged += TextChangedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Panel pnlNoMoreAccountsAllowed;
        internal System.Windows.Forms.Label lblNoMoreAccountsAllowed;

        internal System.Windows.Forms.LinkLabel LLAddOwnName;

        internal System.Windows.Forms.LinkLabel LLAddOwnName_2
        {
            get
            {
                return this.LLAddOwnName;
            }

            set
            {
                System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkClickedEventHandler = this.LLAddOwnName_LinkClicked;
                if (this.LLAddOwnName != null)
                {
                    this.LLAddOwnName.LinkClicked -= LinkClickedEventHandler;
                }

                this.LLAddOwnName = value;
                if (this.LLAddOwnName != null)
                {
                    this.LLAddOwnName.LinkClicked += LinkClickedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.LinkLabel LLAddOwnID;

        internal System.Windows.Forms.LinkLabel LLAddOwnID_2
        {
            get
            {
                return this.LLAddOwnID;
            }

            set
            {
                System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkClickedEventHandler = this.LLAddOwnID_LinkClicked;
                if (this.LLAddOwnID != null)
                {
                    this.LLAddOwnID.LinkClicked -= LinkClickedEventHandler;
                }

                this.LLAddOwnID = value;
                if (this.LLAddOwnID != null)
                {
                    this.LLAddOwnID.LinkClicked += LinkClickedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.LinkLabel LLAddCallerName;

        internal System.Windows.Forms.LinkLabel LLAddCallerName_2
        {
            get
            {
                return this.LLAddCallerName;
            }

            set
            {
                System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkClickedEventHandler = this.LLAddCallerName_LinkClicked;
                if (this.LLAddCallerName != null)
                {
                    this.LLAddCallerName.LinkClicked -= LinkClickedEventHandler;
                }

                this.LLAddCallerName = value;
                if (this.LLAddCallerName != null)
                {
                    this.LLAddCallerName.LinkClicked += LinkClickedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.LinkLabel LLAddCallerID;

        internal System.Windows.Forms.LinkLabel LLAddCallerID_2
        {
            get
            {
                return this.LLAddCallerID;
            }

            set
            {
                System.Windows.Forms.LinkLabelLinkClickedEventHandler LinkClickedEventHandler = this.LLAddCallerID_LinkClicked;
                if (this.LLAddCallerID != null)
                {
                    this.LLAddCallerID.LinkClicked -= LinkClickedEventHandler;
                }

                this.LLAddCallerID = value;
                if (this.LLAddCallerID != null)
                {
                    this.LLAddCallerID.LinkClicked += LinkClickedEventHandler;
                }
            }
        }

        internal System.Windows.Forms.Panel pnlEventCodesReplacer;
        internal System.Windows.Forms.Label channelLabel;
        internal System.Windows.Forms.TextBox channelTextbox;
        private System.Windows.Forms.Label lblRequired;
        internal System.Windows.Forms.Label Label3;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.grbUserCredentials = new System.Windows.Forms.GroupBox();
            this.tbUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblPortNumber = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.tbServerName = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblServerName = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.nudPortNumber = new System.Windows.Forms.NumericUpDown();
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.tabServer = new System.Windows.Forms.TabPage();
            this.channelLabel = new System.Windows.Forms.Label();
            this.channelTextbox = new System.Windows.Forms.TextBox();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabMyExtension = new System.Windows.Forms.TabPage();
            this.tbExtension = new System.Windows.Forms.TextBox();
            this.Label2 = new System.Windows.Forms.Label();
            this.tbContext = new System.Windows.Forms.TextBox();
            this.lblContext = new System.Windows.Forms.Label();
            this.tabMonitored = new System.Windows.Forms.TabPage();
            this.Button1 = new System.Windows.Forms.Button();
            this.btnMonExtSortTop = new System.Windows.Forms.Button();
            this.btnMonExtSortBottom = new System.Windows.Forms.Button();
            this.btnMonExtSortDown = new System.Windows.Forms.Button();
            this.btnMonExtSortUp = new System.Windows.Forms.Button();
            this.DataGridView1 = new System.Windows.Forms.DataGridView();
            this.NameCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Extension = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabEventCatchers = new System.Windows.Forms.TabPage();
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.btnECOnSessionUnlock = new System.Windows.Forms.Button();
            this.btnECOnSessionLock = new System.Windows.Forms.Button();
            this.ECOnSessionUnlockEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnSessionUnlock = new System.Windows.Forms.TextBox();
            this.ECOnSessionLockEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnSessionLock = new System.Windows.Forms.TextBox();
            this.GroupBox4 = new System.Windows.Forms.GroupBox();
            this.btnECOnOutgoing = new System.Windows.Forms.Button();
            this.btnECOnHangup = new System.Windows.Forms.Button();
            this.btnECOnAnswer = new System.Windows.Forms.Button();
            this.btnECOnRing = new System.Windows.Forms.Button();
            this.ECOnInitiatedEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnInitiatedURI = new System.Windows.Forms.TextBox();
            this.ECOnHangupEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnHangupURI = new System.Windows.Forms.TextBox();
            this.ECOnAnswerEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnAnswerURI = new System.Windows.Forms.TextBox();
            this.ECOnRingEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnRingURI = new System.Windows.Forms.TextBox();
            this.GroupBox2 = new System.Windows.Forms.GroupBox();
            this.btnECOnAsteriskLogoff = new System.Windows.Forms.Button();
            this.btnECOnAsteriskConnected = new System.Windows.Forms.Button();
            this.ECOnAsteriskLogoffEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnAsteriskLogoffURI = new System.Windows.Forms.TextBox();
            this.ECOnAsteriskConnectedEnabled = new System.Windows.Forms.CheckBox();
            this.ECOnAsteriskConnectedURI = new System.Windows.Forms.TextBox();
            this.GroupBox1 = new System.Windows.Forms.GroupBox();
            this.btnECballoonOutgoingCall = new System.Windows.Forms.Button();
            this.btnECballoonIncomingCall = new System.Windows.Forms.Button();
            this.ECballoonOutgoingCallEnabled = new System.Windows.Forms.CheckBox();
            this.ECballoonOutgoingCallURI = new System.Windows.Forms.TextBox();
            this.ECballoonIncomingCallEnabled = new System.Windows.Forms.CheckBox();
            this.ECballoonIncomingCallURI = new System.Windows.Forms.TextBox();
            this.pnlEventCodesReplacer = new System.Windows.Forms.Panel();
            this.LLAddCallerID = new System.Windows.Forms.LinkLabel();
            this.Label3 = new System.Windows.Forms.Label();
            this.LLAddCallerName = new System.Windows.Forms.LinkLabel();
            this.LLAddOwnName = new System.Windows.Forms.LinkLabel();
            this.LLAddOwnID = new System.Windows.Forms.LinkLabel();
            this.tabDialTransform = new System.Windows.Forms.TabPage();
            this.btnClnNumTemplate = new System.Windows.Forms.Button();
            this.btnClnNumDel = new System.Windows.Forms.Button();
            this.btnClnNumSortTop = new System.Windows.Forms.Button();
            this.btnClnNumSortBottom = new System.Windows.Forms.Button();
            this.btnClnNumSortDown = new System.Windows.Forms.Button();
            this.btnClnNumSortUp = new System.Windows.Forms.Button();
            this.DataGridView2 = new System.Windows.Forms.DataGridView();
            this.DataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isRegEx = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.pnlNoMoreAccountsAllowed = new System.Windows.Forms.Panel();
            this.lblNoMoreAccountsAllowed = new System.Windows.Forms.Label();
            this.lblRequired = new System.Windows.Forms.Label();
            this.grbUserCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudPortNumber).BeginInit();
            this.TabControl1.SuspendLayout();
            this.tabServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.tabMyExtension.SuspendLayout();
            this.tabMonitored.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.DataGridView1).BeginInit();
            this.tabEventCatchers.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.GroupBox4.SuspendLayout();
            this.GroupBox2.SuspendLayout();
            this.GroupBox1.SuspendLayout();
            this.pnlEventCodesReplacer.SuspendLayout();
            this.tabDialTransform.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.DataGridView2).BeginInit();
            this.pnlNoMoreAccountsAllowed.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbUserCredentials
            // 
            this.grbUserCredentials.Controls.Add(this.tbUserName);
            this.grbUserCredentials.Controls.Add(this.lblPassword);
            this.grbUserCredentials.Controls.Add(this.lblUserName);
            this.grbUserCredentials.Controls.Add(this.tbPassword);
            this.grbUserCredentials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grbUserCredentials.Location = new System.Drawing.Point(8, 178);
            this.grbUserCredentials.Name = "grbUserCredentials";
            this.grbUserCredentials.Size = new System.Drawing.Size(217, 66);
            this.grbUserCredentials.TabIndex = 6;
            this.grbUserCredentials.TabStop = false;
            this.grbUserCredentials.Text = "Credentials";
            // 
            // tbUserName
            // 
            this.tbUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbUserName.Location = new System.Drawing.Point(80, 20);
            this.tbUserName.Name = "tbUserName";
            this.tbUserName.Size = new System.Drawing.Size(122, 20);
            this.tbUserName.TabIndex = 1;
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.Location = new System.Drawing.Point(5, 38);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(75, 25);
            this.lblPassword.TabIndex = 2;
            this.lblPassword.Text = "Password";
            this.lblPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName
            // 
            this.lblUserName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUserName.Location = new System.Drawing.Point(5, 17);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(75, 25);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "Username";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPassword
            // 
            this.tbPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbPassword.Location = new System.Drawing.Point(80, 41);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(122, 20);
            this.tbPassword.TabIndex = 3;
            // 
            // lblPortNumber
            // 
            this.lblPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPortNumber.Location = new System.Drawing.Point(6, 64);
            this.lblPortNumber.Name = "lblPortNumber";
            this.lblPortNumber.Size = new System.Drawing.Size(30, 25);
            this.lblPortNumber.TabIndex = 2;
            this.lblPortNumber.Text = "Port";
            this.lblPortNumber.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbDescription
            // 
            this.tbDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbDescription.Location = new System.Drawing.Point(81, 103);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(129, 20);
            this.tbDescription.TabIndex = 5;
            // 
            // tbServerName
            // 
            this.tbServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbServerName.Location = new System.Drawing.Point(81, 42);
            this.tbServerName.Name = "tbServerName";
            this.tbServerName.Size = new System.Drawing.Size(183, 20);
            this.tbServerName.TabIndex = 1;
            // 
            // Label1
            // 
            this.Label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(6, 100);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(75, 25);
            this.Label1.TabIndex = 4;
            this.Label1.Text = "Description";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblServerName
            // 
            this.lblServerName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerName.Location = new System.Drawing.Point(5, 39);
            this.lblServerName.Name = "lblServerName";
            this.lblServerName.Size = new System.Drawing.Size(75, 25);
            this.lblServerName.TabIndex = 0;
            this.lblServerName.Text = "Server";
            this.lblServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(2, 332);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(121, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete this account";
            this.btnDelete.UseVisualStyleBackColor = true;
            // 
            // nudPortNumber
            // 
            this.nudPortNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudPortNumber.Location = new System.Drawing.Point(81, 69);
            this.nudPortNumber.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPortNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPortNumber.Name = "nudPortNumber";
            this.nudPortNumber.Size = new System.Drawing.Size(65, 20);
            this.nudPortNumber.TabIndex = 3;
            this.nudPortNumber.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // TabControl1
            // 
            this.TabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.TabControl1.Controls.Add(this.tabServer);
            this.TabControl1.Controls.Add(this.tabMyExtension);
            this.TabControl1.Controls.Add(this.tabMonitored);
            this.TabControl1.Controls.Add(this.tabEventCatchers);
            this.TabControl1.Controls.Add(this.tabDialTransform);
            this.TabControl1.Location = new System.Drawing.Point(0, 4);
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            this.TabControl1.Size = new System.Drawing.Size(422, 327);
            this.TabControl1.TabIndex = 0;
            // 
            // tabServer
            // 
            this.tabServer.Controls.Add(this.lblRequired);
            this.tabServer.Controls.Add(this.channelLabel);
            this.tabServer.Controls.Add(this.channelTextbox);
            this.tabServer.Controls.Add(this.Label1);
            this.tabServer.Controls.Add(this.PictureBox1);
            this.tabServer.Controls.Add(this.tbDescription);
            this.tabServer.Controls.Add(this.nudPortNumber);
            this.tabServer.Controls.Add(this.grbUserCredentials);
            this.tabServer.Controls.Add(this.tbServerName);
            this.tabServer.Controls.Add(this.lblServerName);
            this.tabServer.Controls.Add(this.lblPortNumber);
            this.tabServer.Location = new System.Drawing.Point(4, 25);
            this.tabServer.Name = "tabServer";
            this.tabServer.Padding = new System.Windows.Forms.Padding(3);
            this.tabServer.Size = new System.Drawing.Size(414, 298);
            this.tabServer.TabIndex = 0;
            this.tabServer.Text = "Server";
            this.tabServer.UseVisualStyleBackColor = true;
            // 
            // channelLabel
            // 
            this.channelLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelLabel.Location = new System.Drawing.Point(6, 131);
            this.channelLabel.Name = "channelLabel";
            this.channelLabel.Size = new System.Drawing.Size(75, 25);
            this.channelLabel.TabIndex = 7;
            this.channelLabel.Text = "Channel";
            this.channelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // channelTextbox
            // 
            this.channelTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.channelTextbox.Location = new System.Drawing.Point(81, 134);
            this.channelTextbox.Name = "channelTextbox";
            this.channelTextbox.Size = new System.Drawing.Size(129, 20);
            this.channelTextbox.TabIndex = 8;
            // 
            // PictureBox1
            // 
            this.PictureBox1.Location = new System.Drawing.Point(385, 40);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(24, 24);
            this.PictureBox1.TabIndex = 3;
            this.PictureBox1.TabStop = false;
            // 
            // tabMyExtension
            // 
            this.tabMyExtension.Controls.Add(this.tbExtension);
            this.tabMyExtension.Controls.Add(this.Label2);
            this.tabMyExtension.Controls.Add(this.tbContext);
            this.tabMyExtension.Controls.Add(this.lblContext);
            this.tabMyExtension.Location = new System.Drawing.Point(4, 25);
            this.tabMyExtension.Name = "tabMyExtension";
            this.tabMyExtension.Padding = new System.Windows.Forms.Padding(3);
            this.tabMyExtension.Size = new System.Drawing.Size(414, 298);
            this.tabMyExtension.TabIndex = 1;
            this.tabMyExtension.Text = "Extension";
            this.tabMyExtension.UseVisualStyleBackColor = true;
            // 
            // tbExtension
            // 
            this.tbExtension.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbExtension.Location = new System.Drawing.Point(81, 6);
            this.tbExtension.Name = "tbExtension";
            this.tbExtension.Size = new System.Drawing.Size(122, 20);
            this.tbExtension.TabIndex = 1;
            // 
            // Label2
            // 
            this.Label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label2.Location = new System.Drawing.Point(6, 3);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(75, 25);
            this.Label2.TabIndex = 0;
            this.Label2.Text = "Extension";
            this.Label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbContext
            // 
            this.tbContext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbContext.Location = new System.Drawing.Point(81, 31);
            this.tbContext.Name = "tbContext";
            this.tbContext.Size = new System.Drawing.Size(122, 20);
            this.tbContext.TabIndex = 3;
            // 
            // lblContext
            // 
            this.lblContext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContext.Location = new System.Drawing.Point(6, 28);
            this.lblContext.Name = "lblContext";
            this.lblContext.Size = new System.Drawing.Size(50, 25);
            this.lblContext.TabIndex = 2;
            this.lblContext.Text = "Context";
            this.lblContext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabMonitored
            // 
            this.tabMonitored.Controls.Add(this.Button1);
            this.tabMonitored.Controls.Add(this.btnMonExtSortTop);
            this.tabMonitored.Controls.Add(this.btnMonExtSortBottom);
            this.tabMonitored.Controls.Add(this.btnMonExtSortDown);
            this.tabMonitored.Controls.Add(this.btnMonExtSortUp);
            this.tabMonitored.Controls.Add(this.DataGridView1);
            this.tabMonitored.Location = new System.Drawing.Point(4, 25);
            this.tabMonitored.Name = "tabMonitored";
            this.tabMonitored.Padding = new System.Windows.Forms.Padding(3);
            this.tabMonitored.Size = new System.Drawing.Size(414, 298);
            this.tabMonitored.TabIndex = 2;
            this.tabMonitored.Text = "Monitoring";
            this.tabMonitored.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            this.Button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button1.Location = new System.Drawing.Point(378, 138);
            this.Button1.Name = "Button1";
            this.Button1.Size = new System.Drawing.Size(30, 30);
            this.Button1.TabIndex = 5;
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // btnMonExtSortTop
            // 
            this.btnMonExtSortTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMonExtSortTop.Location = new System.Drawing.Point(379, 6);
            this.btnMonExtSortTop.Name = "btnMonExtSortTop";
            this.btnMonExtSortTop.Size = new System.Drawing.Size(30, 30);
            this.btnMonExtSortTop.TabIndex = 1;
            this.btnMonExtSortTop.UseVisualStyleBackColor = true;
            // 
            // btnMonExtSortBottom
            // 
            this.btnMonExtSortBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMonExtSortBottom.Location = new System.Drawing.Point(379, 102);
            this.btnMonExtSortBottom.Name = "btnMonExtSortBottom";
            this.btnMonExtSortBottom.Size = new System.Drawing.Size(30, 30);
            this.btnMonExtSortBottom.TabIndex = 4;
            this.btnMonExtSortBottom.UseVisualStyleBackColor = true;
            // 
            // btnMonExtSortDown
            // 
            this.btnMonExtSortDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMonExtSortDown.Location = new System.Drawing.Point(379, 70);
            this.btnMonExtSortDown.Name = "btnMonExtSortDown";
            this.btnMonExtSortDown.Size = new System.Drawing.Size(30, 30);
            this.btnMonExtSortDown.TabIndex = 3;
            this.btnMonExtSortDown.UseVisualStyleBackColor = true;
            // 
            // btnMonExtSortUp
            // 
            this.btnMonExtSortUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMonExtSortUp.Location = new System.Drawing.Point(379, 38);
            this.btnMonExtSortUp.Name = "btnMonExtSortUp";
            this.btnMonExtSortUp.Size = new System.Drawing.Size(30, 30);
            this.btnMonExtSortUp.TabIndex = 2;
            this.btnMonExtSortUp.UseVisualStyleBackColor = true;
            // 
            // DataGridView1
            // 
            this.DataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NameCol,
            this.Extension});
            this.DataGridView1.Location = new System.Drawing.Point(3, 6);
            this.DataGridView1.MultiSelect = false;
            this.DataGridView1.Name = "DataGridView1";
            this.DataGridView1.RowHeadersVisible = false;
            this.DataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView1.Size = new System.Drawing.Size(370, 299);
            this.DataGridView1.TabIndex = 0;
            // 
            // NameCol
            // 
            this.NameCol.HeaderText = "Name";
            this.NameCol.Name = "NameCol";
            this.NameCol.Width = 230;
            // 
            // Extension
            // 
            this.Extension.HeaderText = "Extension";
            this.Extension.Name = "Extension";
            this.Extension.Width = 137;
            // 
            // tabEventCatchers
            // 
            this.tabEventCatchers.Controls.Add(this.GroupBox3);
            this.tabEventCatchers.Controls.Add(this.GroupBox4);
            this.tabEventCatchers.Controls.Add(this.GroupBox2);
            this.tabEventCatchers.Controls.Add(this.GroupBox1);
            this.tabEventCatchers.Controls.Add(this.pnlEventCodesReplacer);
            this.tabEventCatchers.Location = new System.Drawing.Point(4, 25);
            this.tabEventCatchers.Name = "tabEventCatchers";
            this.tabEventCatchers.Padding = new System.Windows.Forms.Padding(3);
            this.tabEventCatchers.Size = new System.Drawing.Size(414, 298);
            this.tabEventCatchers.TabIndex = 3;
            this.tabEventCatchers.Text = "Events";
            this.tabEventCatchers.UseVisualStyleBackColor = true;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.Add(this.btnECOnSessionUnlock);
            this.GroupBox3.Controls.Add(this.btnECOnSessionLock);
            this.GroupBox3.Controls.Add(this.ECOnSessionUnlockEnabled);
            this.GroupBox3.Controls.Add(this.ECOnSessionUnlock);
            this.GroupBox3.Controls.Add(this.ECOnSessionLockEnabled);
            this.GroupBox3.Controls.Add(this.ECOnSessionLock);
            this.GroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox3.Location = new System.Drawing.Point(3, 238);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(408, 57);
            this.GroupBox3.TabIndex = 9;
            this.GroupBox3.TabStop = false;
            this.GroupBox3.Text = "Session";
            // 
            // btnECOnSessionUnlock
            // 
            this.btnECOnSessionUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnSessionUnlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnSessionUnlock.Location = new System.Drawing.Point(358, 34);
            this.btnECOnSessionUnlock.Name = "btnECOnSessionUnlock";
            this.btnECOnSessionUnlock.Size = new System.Drawing.Size(50, 20);
            this.btnECOnSessionUnlock.TabIndex = 7;
            this.btnECOnSessionUnlock.Text = "Browse";
            this.btnECOnSessionUnlock.UseVisualStyleBackColor = true;
            // 
            // btnECOnSessionLock
            // 
            this.btnECOnSessionLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnSessionLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnSessionLock.Location = new System.Drawing.Point(358, 14);
            this.btnECOnSessionLock.Name = "btnECOnSessionLock";
            this.btnECOnSessionLock.Size = new System.Drawing.Size(50, 20);
            this.btnECOnSessionLock.TabIndex = 4;
            this.btnECOnSessionLock.Text = "Browse";
            this.btnECOnSessionLock.UseVisualStyleBackColor = true;
            // 
            // ECOnSessionUnlockEnabled
            // 
            this.ECOnSessionUnlockEnabled.AutoSize = true;
            this.ECOnSessionUnlockEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnSessionUnlockEnabled.Location = new System.Drawing.Point(13, 34);
            this.ECOnSessionUnlockEnabled.Name = "ECOnSessionUnlockEnabled";
            this.ECOnSessionUnlockEnabled.Size = new System.Drawing.Size(75, 17);
            this.ECOnSessionUnlockEnabled.TabIndex = 5;
            this.ECOnSessionUnlockEnabled.Text = "On unlock";
            this.ECOnSessionUnlockEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnSessionUnlock
            // 
            this.ECOnSessionUnlock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnSessionUnlock.Enabled = false;
            this.ECOnSessionUnlock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnSessionUnlock.Location = new System.Drawing.Point(131, 32);
            this.ECOnSessionUnlock.Name = "ECOnSessionUnlock";
            this.ECOnSessionUnlock.Size = new System.Drawing.Size(226, 20);
            this.ECOnSessionUnlock.TabIndex = 6;
            this.ECOnSessionUnlock.Tag = "onunlock";
            // 
            // ECOnSessionLockEnabled
            // 
            this.ECOnSessionLockEnabled.AutoSize = true;
            this.ECOnSessionLockEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnSessionLockEnabled.Location = new System.Drawing.Point(13, 15);
            this.ECOnSessionLockEnabled.Name = "ECOnSessionLockEnabled";
            this.ECOnSessionLockEnabled.Size = new System.Drawing.Size(63, 17);
            this.ECOnSessionLockEnabled.TabIndex = 0;
            this.ECOnSessionLockEnabled.Text = "On lock";
            this.ECOnSessionLockEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnSessionLock
            // 
            this.ECOnSessionLock.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnSessionLock.Enabled = false;
            this.ECOnSessionLock.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnSessionLock.Location = new System.Drawing.Point(131, 13);
            this.ECOnSessionLock.Name = "ECOnSessionLock";
            this.ECOnSessionLock.Size = new System.Drawing.Size(226, 20);
            this.ECOnSessionLock.TabIndex = 3;
            this.ECOnSessionLock.Tag = "onlock";
            // 
            // GroupBox4
            // 
            this.GroupBox4.Controls.Add(this.btnECOnOutgoing);
            this.GroupBox4.Controls.Add(this.btnECOnHangup);
            this.GroupBox4.Controls.Add(this.btnECOnAnswer);
            this.GroupBox4.Controls.Add(this.btnECOnRing);
            this.GroupBox4.Controls.Add(this.ECOnInitiatedEnabled);
            this.GroupBox4.Controls.Add(this.ECOnInitiatedURI);
            this.GroupBox4.Controls.Add(this.ECOnHangupEnabled);
            this.GroupBox4.Controls.Add(this.ECOnHangupURI);
            this.GroupBox4.Controls.Add(this.ECOnAnswerEnabled);
            this.GroupBox4.Controls.Add(this.ECOnAnswerURI);
            this.GroupBox4.Controls.Add(this.ECOnRingEnabled);
            this.GroupBox4.Controls.Add(this.ECOnRingURI);
            this.GroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox4.Location = new System.Drawing.Point(3, 142);
            this.GroupBox4.Name = "GroupBox4";
            this.GroupBox4.Size = new System.Drawing.Size(408, 96);
            this.GroupBox4.TabIndex = 1;
            this.GroupBox4.TabStop = false;
            this.GroupBox4.Text = "Incoming calls";
            // 
            // btnECOnOutgoing
            // 
            this.btnECOnOutgoing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnOutgoing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnOutgoing.Location = new System.Drawing.Point(358, 72);
            this.btnECOnOutgoing.Name = "btnECOnOutgoing";
            this.btnECOnOutgoing.Size = new System.Drawing.Size(50, 20);
            this.btnECOnOutgoing.TabIndex = 15;
            this.btnECOnOutgoing.Text = "Browse";
            this.btnECOnOutgoing.UseVisualStyleBackColor = true;
            // 
            // btnECOnHangup
            // 
            this.btnECOnHangup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnHangup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnHangup.Location = new System.Drawing.Point(358, 52);
            this.btnECOnHangup.Name = "btnECOnHangup";
            this.btnECOnHangup.Size = new System.Drawing.Size(50, 20);
            this.btnECOnHangup.TabIndex = 11;
            this.btnECOnHangup.Text = "Browse";
            this.btnECOnHangup.UseVisualStyleBackColor = true;
            // 
            // btnECOnAnswer
            // 
            this.btnECOnAnswer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnAnswer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnAnswer.Location = new System.Drawing.Point(358, 33);
            this.btnECOnAnswer.Name = "btnECOnAnswer";
            this.btnECOnAnswer.Size = new System.Drawing.Size(50, 20);
            this.btnECOnAnswer.TabIndex = 7;
            this.btnECOnAnswer.Text = "Browse";
            this.btnECOnAnswer.UseVisualStyleBackColor = true;
            // 
            // btnECOnRing
            // 
            this.btnECOnRing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnRing.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnRing.Location = new System.Drawing.Point(358, 13);
            this.btnECOnRing.Name = "btnECOnRing";
            this.btnECOnRing.Size = new System.Drawing.Size(50, 20);
            this.btnECOnRing.TabIndex = 3;
            this.btnECOnRing.Text = "Browse";
            this.btnECOnRing.UseVisualStyleBackColor = true;
            // 
            // ECOnInitiatedEnabled
            // 
            this.ECOnInitiatedEnabled.AutoSize = true;
            this.ECOnInitiatedEnabled.Enabled = false;
            this.ECOnInitiatedEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnInitiatedEnabled.Location = new System.Drawing.Point(13, 72);
            this.ECOnInitiatedEnabled.Name = "ECOnInitiatedEnabled";
            this.ECOnInitiatedEnabled.Size = new System.Drawing.Size(79, 17);
            this.ECOnInitiatedEnabled.TabIndex = 13;
            this.ECOnInitiatedEnabled.Text = "On initiated";
            this.ECOnInitiatedEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnInitiatedURI
            // 
            this.ECOnInitiatedURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnInitiatedURI.Enabled = false;
            this.ECOnInitiatedURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnInitiatedURI.Location = new System.Drawing.Point(131, 70);
            this.ECOnInitiatedURI.Name = "ECOnInitiatedURI";
            this.ECOnInitiatedURI.Size = new System.Drawing.Size(226, 20);
            this.ECOnInitiatedURI.TabIndex = 14;
            this.ECOnInitiatedURI.Tag = "oninitiated";
            // 
            // ECOnHangupEnabled
            // 
            this.ECOnHangupEnabled.AutoSize = true;
            this.ECOnHangupEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnHangupEnabled.Location = new System.Drawing.Point(13, 53);
            this.ECOnHangupEnabled.Name = "ECOnHangupEnabled";
            this.ECOnHangupEnabled.Size = new System.Drawing.Size(79, 17);
            this.ECOnHangupEnabled.TabIndex = 9;
            this.ECOnHangupEnabled.Text = "On hangup";
            this.ECOnHangupEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnHangupURI
            // 
            this.ECOnHangupURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnHangupURI.Enabled = false;
            this.ECOnHangupURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnHangupURI.Location = new System.Drawing.Point(131, 51);
            this.ECOnHangupURI.Name = "ECOnHangupURI";
            this.ECOnHangupURI.Size = new System.Drawing.Size(226, 20);
            this.ECOnHangupURI.TabIndex = 10;
            this.ECOnHangupURI.Tag = "onhangup";
            // 
            // ECOnAnswerEnabled
            // 
            this.ECOnAnswerEnabled.AutoSize = true;
            this.ECOnAnswerEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnAnswerEnabled.Location = new System.Drawing.Point(13, 34);
            this.ECOnAnswerEnabled.Name = "ECOnAnswerEnabled";
            this.ECOnAnswerEnabled.Size = new System.Drawing.Size(89, 17);
            this.ECOnAnswerEnabled.TabIndex = 5;
            this.ECOnAnswerEnabled.Text = "On answered";
            this.ECOnAnswerEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnAnswerURI
            // 
            this.ECOnAnswerURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnAnswerURI.Enabled = false;
            this.ECOnAnswerURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnAnswerURI.Location = new System.Drawing.Point(131, 32);
            this.ECOnAnswerURI.Name = "ECOnAnswerURI";
            this.ECOnAnswerURI.Size = new System.Drawing.Size(226, 20);
            this.ECOnAnswerURI.TabIndex = 6;
            this.ECOnAnswerURI.Tag = "onanswered";
            // 
            // ECOnRingEnabled
            // 
            this.ECOnRingEnabled.AutoSize = true;
            this.ECOnRingEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnRingEnabled.Location = new System.Drawing.Point(13, 15);
            this.ECOnRingEnabled.Name = "ECOnRingEnabled";
            this.ECOnRingEnabled.Size = new System.Drawing.Size(60, 17);
            this.ECOnRingEnabled.TabIndex = 1;
            this.ECOnRingEnabled.Text = "On ring";
            this.ECOnRingEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnRingURI
            // 
            this.ECOnRingURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnRingURI.Enabled = false;
            this.ECOnRingURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnRingURI.Location = new System.Drawing.Point(131, 13);
            this.ECOnRingURI.Name = "ECOnRingURI";
            this.ECOnRingURI.Size = new System.Drawing.Size(226, 20);
            this.ECOnRingURI.TabIndex = 2;
            this.ECOnRingURI.Tag = "onring";
            // 
            // GroupBox2
            // 
            this.GroupBox2.Controls.Add(this.btnECOnAsteriskLogoff);
            this.GroupBox2.Controls.Add(this.btnECOnAsteriskConnected);
            this.GroupBox2.Controls.Add(this.ECOnAsteriskLogoffEnabled);
            this.GroupBox2.Controls.Add(this.ECOnAsteriskLogoffURI);
            this.GroupBox2.Controls.Add(this.ECOnAsteriskConnectedEnabled);
            this.GroupBox2.Controls.Add(this.ECOnAsteriskConnectedURI);
            this.GroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox2.Location = new System.Drawing.Point(3, 85);
            this.GroupBox2.Name = "GroupBox2";
            this.GroupBox2.Size = new System.Drawing.Size(408, 57);
            this.GroupBox2.TabIndex = 2;
            this.GroupBox2.TabStop = false;
            this.GroupBox2.Text = "Account connection";
            // 
            // btnECOnAsteriskLogoff
            // 
            this.btnECOnAsteriskLogoff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnAsteriskLogoff.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnAsteriskLogoff.Location = new System.Drawing.Point(358, 34);
            this.btnECOnAsteriskLogoff.Name = "btnECOnAsteriskLogoff";
            this.btnECOnAsteriskLogoff.Size = new System.Drawing.Size(50, 20);
            this.btnECOnAsteriskLogoff.TabIndex = 7;
            this.btnECOnAsteriskLogoff.Text = "Browse";
            this.btnECOnAsteriskLogoff.UseVisualStyleBackColor = true;
            // 
            // btnECOnAsteriskConnected
            // 
            this.btnECOnAsteriskConnected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECOnAsteriskConnected.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECOnAsteriskConnected.Location = new System.Drawing.Point(358, 14);
            this.btnECOnAsteriskConnected.Name = "btnECOnAsteriskConnected";
            this.btnECOnAsteriskConnected.Size = new System.Drawing.Size(50, 20);
            this.btnECOnAsteriskConnected.TabIndex = 4;
            this.btnECOnAsteriskConnected.Text = "Browse";
            this.btnECOnAsteriskConnected.UseVisualStyleBackColor = true;
            // 
            // ECOnAsteriskLogoffEnabled
            // 
            this.ECOnAsteriskLogoffEnabled.AutoSize = true;
            this.ECOnAsteriskLogoffEnabled.Enabled = false;
            this.ECOnAsteriskLogoffEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnAsteriskLogoffEnabled.Location = new System.Drawing.Point(13, 34);
            this.ECOnAsteriskLogoffEnabled.Name = "ECOnAsteriskLogoffEnabled";
            this.ECOnAsteriskLogoffEnabled.Size = new System.Drawing.Size(69, 17);
            this.ECOnAsteriskLogoffEnabled.TabIndex = 5;
            this.ECOnAsteriskLogoffEnabled.Text = "On logoff";
            this.ECOnAsteriskLogoffEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnAsteriskLogoffURI
            // 
            this.ECOnAsteriskLogoffURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnAsteriskLogoffURI.Enabled = false;
            this.ECOnAsteriskLogoffURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnAsteriskLogoffURI.Location = new System.Drawing.Point(131, 32);
            this.ECOnAsteriskLogoffURI.Name = "ECOnAsteriskLogoffURI";
            this.ECOnAsteriskLogoffURI.Size = new System.Drawing.Size(226, 20);
            this.ECOnAsteriskLogoffURI.TabIndex = 6;
            this.ECOnAsteriskLogoffURI.Tag = "onlogoff";
            // 
            // ECOnAsteriskConnectedEnabled
            // 
            this.ECOnAsteriskConnectedEnabled.AutoSize = true;
            this.ECOnAsteriskConnectedEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnAsteriskConnectedEnabled.Location = new System.Drawing.Point(13, 15);
            this.ECOnAsteriskConnectedEnabled.Name = "ECOnAsteriskConnectedEnabled";
            this.ECOnAsteriskConnectedEnabled.Size = new System.Drawing.Size(94, 17);
            this.ECOnAsteriskConnectedEnabled.TabIndex = 0;
            this.ECOnAsteriskConnectedEnabled.Text = "On connected";
            this.ECOnAsteriskConnectedEnabled.UseVisualStyleBackColor = true;
            // 
            // ECOnAsteriskConnectedURI
            // 
            this.ECOnAsteriskConnectedURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECOnAsteriskConnectedURI.Enabled = false;
            this.ECOnAsteriskConnectedURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECOnAsteriskConnectedURI.Location = new System.Drawing.Point(131, 13);
            this.ECOnAsteriskConnectedURI.Name = "ECOnAsteriskConnectedURI";
            this.ECOnAsteriskConnectedURI.Size = new System.Drawing.Size(226, 20);
            this.ECOnAsteriskConnectedURI.TabIndex = 3;
            this.ECOnAsteriskConnectedURI.Tag = "onconnected";
            // 
            // GroupBox1
            // 
            this.GroupBox1.Controls.Add(this.btnECballoonOutgoingCall);
            this.GroupBox1.Controls.Add(this.btnECballoonIncomingCall);
            this.GroupBox1.Controls.Add(this.ECballoonOutgoingCallEnabled);
            this.GroupBox1.Controls.Add(this.ECballoonOutgoingCallURI);
            this.GroupBox1.Controls.Add(this.ECballoonIncomingCallEnabled);
            this.GroupBox1.Controls.Add(this.ECballoonIncomingCallURI);
            this.GroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.GroupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GroupBox1.Location = new System.Drawing.Point(3, 28);
            this.GroupBox1.Name = "GroupBox1";
            this.GroupBox1.Size = new System.Drawing.Size(408, 57);
            this.GroupBox1.TabIndex = 0;
            this.GroupBox1.TabStop = false;
            this.GroupBox1.Text = "Balloon clicks";
            // 
            // btnECballoonOutgoingCall
            // 
            this.btnECballoonOutgoingCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECballoonOutgoingCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECballoonOutgoingCall.Location = new System.Drawing.Point(358, 32);
            this.btnECballoonOutgoingCall.Name = "btnECballoonOutgoingCall";
            this.btnECballoonOutgoingCall.Size = new System.Drawing.Size(50, 20);
            this.btnECballoonOutgoingCall.TabIndex = 7;
            this.btnECballoonOutgoingCall.Text = "Browse";
            this.btnECballoonOutgoingCall.UseVisualStyleBackColor = true;
            // 
            // btnECballoonIncomingCall
            // 
            this.btnECballoonIncomingCall.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnECballoonIncomingCall.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnECballoonIncomingCall.Location = new System.Drawing.Point(358, 12);
            this.btnECballoonIncomingCall.Name = "btnECballoonIncomingCall";
            this.btnECballoonIncomingCall.Size = new System.Drawing.Size(50, 20);
            this.btnECballoonIncomingCall.TabIndex = 3;
            this.btnECballoonIncomingCall.Text = "Browse";
            this.btnECballoonIncomingCall.UseVisualStyleBackColor = true;
            // 
            // ECballoonOutgoingCallEnabled
            // 
            this.ECballoonOutgoingCallEnabled.AutoSize = true;
            this.ECballoonOutgoingCallEnabled.Enabled = false;
            this.ECballoonOutgoingCallEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECballoonOutgoingCallEnabled.Location = new System.Drawing.Point(13, 34);
            this.ECballoonOutgoingCallEnabled.Name = "ECballoonOutgoingCallEnabled";
            this.ECballoonOutgoingCallEnabled.Size = new System.Drawing.Size(103, 17);
            this.ECballoonOutgoingCallEnabled.TabIndex = 5;
            this.ECballoonOutgoingCallEnabled.Text = "On outgoing call";
            this.ECballoonOutgoingCallEnabled.UseVisualStyleBackColor = true;
            // 
            // ECballoonOutgoingCallURI
            // 
            this.ECballoonOutgoingCallURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECballoonOutgoingCallURI.Enabled = false;
            this.ECballoonOutgoingCallURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECballoonOutgoingCallURI.Location = new System.Drawing.Point(131, 32);
            this.ECballoonOutgoingCallURI.Name = "ECballoonOutgoingCallURI";
            this.ECballoonOutgoingCallURI.Size = new System.Drawing.Size(226, 20);
            this.ECballoonOutgoingCallURI.TabIndex = 6;
            this.ECballoonOutgoingCallURI.Tag = "onoutgoingcall";
            // 
            // ECballoonIncomingCallEnabled
            // 
            this.ECballoonIncomingCallEnabled.AutoSize = true;
            this.ECballoonIncomingCallEnabled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECballoonIncomingCallEnabled.Location = new System.Drawing.Point(13, 15);
            this.ECballoonIncomingCallEnabled.Name = "ECballoonIncomingCallEnabled";
            this.ECballoonIncomingCallEnabled.Size = new System.Drawing.Size(104, 17);
            this.ECballoonIncomingCallEnabled.TabIndex = 1;
            this.ECballoonIncomingCallEnabled.Text = "On incoming call";
            this.ECballoonIncomingCallEnabled.UseVisualStyleBackColor = true;
            // 
            // ECballoonIncomingCallURI
            // 
            this.ECballoonIncomingCallURI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ECballoonIncomingCallURI.Enabled = false;
            this.ECballoonIncomingCallURI.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ECballoonIncomingCallURI.Location = new System.Drawing.Point(131, 13);
            this.ECballoonIncomingCallURI.Name = "ECballoonIncomingCallURI";
            this.ECballoonIncomingCallURI.Size = new System.Drawing.Size(226, 20);
            this.ECballoonIncomingCallURI.TabIndex = 2;
            this.ECballoonIncomingCallURI.Tag = "onincommingcall";
            // 
            // pnlEventCodesReplacer
            // 
            this.pnlEventCodesReplacer.Controls.Add(this.LLAddCallerID);
            this.pnlEventCodesReplacer.Controls.Add(this.Label3);
            this.pnlEventCodesReplacer.Controls.Add(this.LLAddCallerName);
            this.pnlEventCodesReplacer.Controls.Add(this.LLAddOwnName);
            this.pnlEventCodesReplacer.Controls.Add(this.LLAddOwnID);
            this.pnlEventCodesReplacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEventCodesReplacer.Location = new System.Drawing.Point(3, 3);
            this.pnlEventCodesReplacer.Name = "pnlEventCodesReplacer";
            this.pnlEventCodesReplacer.Size = new System.Drawing.Size(408, 25);
            this.pnlEventCodesReplacer.TabIndex = 12;
            // 
            // LLAddCallerID
            // 
            this.LLAddCallerID.AutoSize = true;
            this.LLAddCallerID.Location = new System.Drawing.Point(131, 6);
            this.LLAddCallerID.Name = "LLAddCallerID";
            this.LLAddCallerID.Size = new System.Drawing.Size(47, 13);
            this.LLAddCallerID.TabIndex = 10;
            this.LLAddCallerID.TabStop = true;
            this.LLAddCallerID.Text = "Caller ID";
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.Location = new System.Drawing.Point(7, 6);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(118, 13);
            this.Label3.TabIndex = 11;
            this.Label3.Text = "Insertable event codes:";
            // 
            // LLAddCallerName
            // 
            this.LLAddCallerName.AutoSize = true;
            this.LLAddCallerName.Location = new System.Drawing.Point(184, 6);
            this.LLAddCallerName.Name = "LLAddCallerName";
            this.LLAddCallerName.Size = new System.Drawing.Size(64, 13);
            this.LLAddCallerName.TabIndex = 10;
            this.LLAddCallerName.TabStop = true;
            this.LLAddCallerName.Text = "Caller Name";
            // 
            // LLAddOwnName
            // 
            this.LLAddOwnName.AutoSize = true;
            this.LLAddOwnName.Location = new System.Drawing.Point(303, 6);
            this.LLAddOwnName.Name = "LLAddOwnName";
            this.LLAddOwnName.Size = new System.Drawing.Size(60, 13);
            this.LLAddOwnName.TabIndex = 10;
            this.LLAddOwnName.TabStop = true;
            this.LLAddOwnName.Text = "Own Name";
            // 
            // LLAddOwnID
            // 
            this.LLAddOwnID.AutoSize = true;
            this.LLAddOwnID.Location = new System.Drawing.Point(254, 6);
            this.LLAddOwnID.Name = "LLAddOwnID";
            this.LLAddOwnID.Size = new System.Drawing.Size(43, 13);
            this.LLAddOwnID.TabIndex = 10;
            this.LLAddOwnID.TabStop = true;
            this.LLAddOwnID.Text = "Own ID";
            // 
            // tabDialTransform
            // 
            this.tabDialTransform.Controls.Add(this.btnClnNumTemplate);
            this.tabDialTransform.Controls.Add(this.btnClnNumDel);
            this.tabDialTransform.Controls.Add(this.btnClnNumSortTop);
            this.tabDialTransform.Controls.Add(this.btnClnNumSortBottom);
            this.tabDialTransform.Controls.Add(this.btnClnNumSortDown);
            this.tabDialTransform.Controls.Add(this.btnClnNumSortUp);
            this.tabDialTransform.Controls.Add(this.DataGridView2);
            this.tabDialTransform.Location = new System.Drawing.Point(4, 25);
            this.tabDialTransform.Name = "tabDialTransform";
            this.tabDialTransform.Size = new System.Drawing.Size(414, 298);
            this.tabDialTransform.TabIndex = 4;
            this.tabDialTransform.Text = "Dial Transform";
            this.tabDialTransform.UseVisualStyleBackColor = true;
            // 
            // btnClnNumTemplate
            // 
            this.btnClnNumTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClnNumTemplate.Image = global::BRIRINEX.My.Resources.Resources.btnDefaults;
            this.btnClnNumTemplate.Location = new System.Drawing.Point(378, 138);
            this.btnClnNumTemplate.Name = "btnClnNumTemplate";
            this.btnClnNumTemplate.Size = new System.Drawing.Size(30, 30);
            this.btnClnNumTemplate.TabIndex = 11;
            this.btnClnNumTemplate.UseVisualStyleBackColor = true;
            // 
            // btnClnNumDel
            // 
            this.btnClnNumDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClnNumDel.Image = global::BRIRINEX.My.Resources.Resources.ico_delete;
            this.btnClnNumDel.Location = new System.Drawing.Point(378, 174);
            this.btnClnNumDel.Name = "btnClnNumDel";
            this.btnClnNumDel.Size = new System.Drawing.Size(30, 30);
            this.btnClnNumDel.TabIndex = 11;
            this.btnClnNumDel.UseVisualStyleBackColor = true;
            // 
            // btnClnNumSortTop
            // 
            this.btnClnNumSortTop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClnNumSortTop.Image = global::BRIRINEX.My.Resources.Resources.move_top;
            this.btnClnNumSortTop.Location = new System.Drawing.Point(379, 6);
            this.btnClnNumSortTop.Name = "btnClnNumSortTop";
            this.btnClnNumSortTop.Size = new System.Drawing.Size(30, 30);
            this.btnClnNumSortTop.TabIndex = 7;
            this.btnClnNumSortTop.UseVisualStyleBackColor = true;
            // 
            // btnClnNumSortBottom
            // 
            this.btnClnNumSortBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClnNumSortBottom.Image = global::BRIRINEX.My.Resources.Resources.move_bottom;
            this.btnClnNumSortBottom.Location = new System.Drawing.Point(379, 102);
            this.btnClnNumSortBottom.Name = "btnClnNumSortBottom";
            this.btnClnNumSortBottom.Size = new System.Drawing.Size(30, 30);
            this.btnClnNumSortBottom.TabIndex = 10;
            this.btnClnNumSortBottom.UseVisualStyleBackColor = true;
            // 
            // btnClnNumSortDown
            // 
            this.btnClnNumSortDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClnNumSortDown.Image = global::BRIRINEX.My.Resources.Resources.move_down;
            this.btnClnNumSortDown.Location = new System.Drawing.Point(379, 70);
            this.btnClnNumSortDown.Name = "btnClnNumSortDown";
            this.btnClnNumSortDown.Size = new System.Drawing.Size(30, 30);
            this.btnClnNumSortDown.TabIndex = 9;
            this.btnClnNumSortDown.UseVisualStyleBackColor = true;
            // 
            // btnClnNumSortUp
            // 
            this.btnClnNumSortUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClnNumSortUp.Image = global::BRIRINEX.My.Resources.Resources.move_up;
            this.btnClnNumSortUp.Location = new System.Drawing.Point(379, 38);
            this.btnClnNumSortUp.Name = "btnClnNumSortUp";
            this.btnClnNumSortUp.Size = new System.Drawing.Size(30, 30);
            this.btnClnNumSortUp.TabIndex = 8;
            this.btnClnNumSortUp.UseVisualStyleBackColor = true;
            // 
            // DataGridView2
            // 
            this.DataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.DataGridViewTextBoxColumn1,
            this.DataGridViewTextBoxColumn2,
            this.isRegEx});
            this.DataGridView2.Location = new System.Drawing.Point(3, 6);
            this.DataGridView2.MultiSelect = false;
            this.DataGridView2.Name = "DataGridView2";
            this.DataGridView2.RowHeadersVisible = false;
            this.DataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DataGridView2.Size = new System.Drawing.Size(370, 299);
            this.DataGridView2.TabIndex = 6;
            // 
            // DataGridViewTextBoxColumn1
            // 
            this.DataGridViewTextBoxColumn1.HeaderText = "Search";
            this.DataGridViewTextBoxColumn1.Name = "DataGridViewTextBoxColumn1";
            this.DataGridViewTextBoxColumn1.Width = 155;
            // 
            // DataGridViewTextBoxColumn2
            // 
            this.DataGridViewTextBoxColumn2.HeaderText = "Replace";
            this.DataGridViewTextBoxColumn2.Name = "DataGridViewTextBoxColumn2";
            this.DataGridViewTextBoxColumn2.Width = 155;
            // 
            // isRegEx
            // 
            this.isRegEx.HeaderText = "RegEx";
            this.isRegEx.Name = "isRegEx";
            this.isRegEx.Width = 50;
            // 
            // pnlNoMoreAccountsAllowed
            // 
            this.pnlNoMoreAccountsAllowed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNoMoreAccountsAllowed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(178)))), ((int)(((byte)(0)))));
            this.pnlNoMoreAccountsAllowed.Controls.Add(this.lblNoMoreAccountsAllowed);
            this.pnlNoMoreAccountsAllowed.Location = new System.Drawing.Point(375, 318);
            this.pnlNoMoreAccountsAllowed.Name = "pnlNoMoreAccountsAllowed";
            this.pnlNoMoreAccountsAllowed.Size = new System.Drawing.Size(30, 22);
            this.pnlNoMoreAccountsAllowed.TabIndex = 1;
            this.pnlNoMoreAccountsAllowed.Visible = false;
            // 
            // lblNoMoreAccountsAllowed
            // 
            this.lblNoMoreAccountsAllowed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNoMoreAccountsAllowed.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNoMoreAccountsAllowed.Location = new System.Drawing.Point(0, 0);
            this.lblNoMoreAccountsAllowed.Name = "lblNoMoreAccountsAllowed";
            this.lblNoMoreAccountsAllowed.Size = new System.Drawing.Size(30, 22);
            this.lblNoMoreAccountsAllowed.TabIndex = 0;
            this.lblNoMoreAccountsAllowed.Text = "Maximum number of accounts reached";
            this.lblNoMoreAccountsAllowed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRequired
            // 
            this.lblRequired.AutoSize = true;
            this.lblRequired.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRequired.ForeColor = System.Drawing.Color.SaddleBrown;
            this.lblRequired.Location = new System.Drawing.Point(6, 3);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(187, 24);
            this.lblRequired.TabIndex = 9;
            this.lblRequired.Text = "All fields are required";
            // 
            // cfsAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNoMoreAccountsAllowed);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.btnDelete);
            this.Name = "cfsAccount";
            this.Size = new System.Drawing.Size(420, 355);
            this.Tag = "";
            this.grbUserCredentials.ResumeLayout(false);
            this.grbUserCredentials.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNumber)).EndInit();
            this.TabControl1.ResumeLayout(false);
            this.tabServer.ResumeLayout(false);
            this.tabServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.tabMyExtension.ResumeLayout(false);
            this.tabMyExtension.PerformLayout();
            this.tabMonitored.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView1)).EndInit();
            this.tabEventCatchers.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.GroupBox3.PerformLayout();
            this.GroupBox4.ResumeLayout(false);
            this.GroupBox4.PerformLayout();
            this.GroupBox2.ResumeLayout(false);
            this.GroupBox2.PerformLayout();
            this.GroupBox1.ResumeLayout(false);
            this.GroupBox1.PerformLayout();
            this.pnlEventCodesReplacer.ResumeLayout(false);
            this.pnlEventCodesReplacer.PerformLayout();
            this.tabDialTransform.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DataGridView2)).EndInit();
            this.pnlNoMoreAccountsAllowed.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
