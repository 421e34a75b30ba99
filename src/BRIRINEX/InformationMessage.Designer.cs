using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace BRIRINEX;

public partial class InformationMessage : System.Windows.Forms.UserControl
{
    private System.Windows.Forms.Label _lblTitle;

    private System.Windows.Forms.Label _lblMessage;

    internal System.Windows.Forms.Label lblTitle
    {
        get
        {
            return _lblTitle;
        }

        set
        {
            EventHandler value_Click = lblTitle_Click;
            var withBlock = _lblTitle;
            if (withBlock is not null)
            {
                withBlock.Click -= value_Click;
            }

            _lblTitle = value;
            withBlock = _lblTitle;
            if (withBlock is not null)
            {
                withBlock.Click += value_Click;
            }
        }
    }

    internal System.Windows.Forms.Label lblMessage
    {
        get
        {
            return _lblMessage;
        }

        set
        {
            EventHandler value_Click = lblMessage_Click;
            var withBlock = _lblMessage;
            if (withBlock is not null)
            {
                withBlock.Click -= value_Click;
            }

            _lblMessage = value;
            withBlock = _lblMessage;
            if (withBlock is not null)
            {
                withBlock.Click += value_Click;
            }
        }
    }

    private System.Windows.Forms.Button _btnClose;

    internal System.Windows.Forms.Button btnClose
    {
        get
        {
            return _btnClose;
        }

        set
        {
            EventHandler value_Click = btnClose_Click;
            var withBlock = _btnClose;
            if (withBlock is not null)
            {
                withBlock.Click -= value_Click;
            }

            _btnClose = value;
            withBlock = _btnClose;
            if (withBlock is not null)
            {
                withBlock.Click += value_Click;
            }
        }
    }

    private System.ComponentModel.IContainer components;
    public event TimeoutEventHandler Timeout;

    public delegate void TimeoutEventHandler(object sender, EventArgs e);
    public event MessageClickedEventHandler MessageClicked;

    public delegate void MessageClickedEventHandler(object sender, EventArgs e);

    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
                components.Dispose();
            if (disposing)
                timeoutTimer.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.

    private System.Timers.Timer timeoutTimer;
    private void InitializeComponent()
    {
        lblTitle = new System.Windows.Forms.Label();
        lblMessage = new System.Windows.Forms.Label();
        btnClose = new System.Windows.Forms.Button();
        SuspendLayout();
        // 
        // lblTitle
        // 
        lblTitle.BackColor = System.Drawing.Color.Transparent;
        lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
        lblTitle.Location = new System.Drawing.Point(2, 3);
        lblTitle.Name = "lblTitle";
        lblTitle.Size = new System.Drawing.Size(207, 20);
        lblTitle.TabIndex = 2;
        lblTitle.Text = "Title";
        // 
        // lblMessage
        // 
        lblMessage.BackColor = System.Drawing.Color.Transparent;
        lblMessage.Location = new System.Drawing.Point(3, 26);
        lblMessage.Name = "lblMessage";
        lblMessage.Size = new System.Drawing.Size(231, 73);
        lblMessage.TabIndex = 3;
        lblMessage.Text = "Text";
        // 
        // btnClose
        // 
        btnClose.FlatAppearance.BorderSize = 0;
        btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        btnClose.Location = new System.Drawing.Point(217, 4);
        btnClose.Name = "btnClose";
        btnClose.Size = new System.Drawing.Size(11, 11);
        btnClose.TabIndex = 4;
        btnClose.TabStop = false;
        btnClose.UseVisualStyleBackColor = true;
        // 
        // InformationMessage
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.Transparent;
        BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        Controls.Add(btnClose);
        Controls.Add(lblMessage);
        Controls.Add(lblTitle);
        DoubleBuffered = true;
        Name = "InformationMessage";
        Size = new System.Drawing.Size(237, 110);
        ResumeLayout(false);
    }
}
