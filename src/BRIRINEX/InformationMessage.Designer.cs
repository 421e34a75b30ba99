using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
namespace BRIRINEX;

public partial class InformationMessage : System.Windows.Forms.UserControl
{
    internal System.Windows.Forms.Label lblTitle;

    internal System.Windows.Forms.Label lblMessage;

    internal System.Windows.Forms.Label lblTitle2
    {
        get
        {
            return lblTitle;
        }

        set
        {
            EventHandler value_Click = lblTitle_Click;
            var withBlock = lblTitle;
            if (withBlock is not null)
            {
                withBlock.Click -= value_Click;
            }

            lblTitle = value;
            withBlock = lblTitle;
            if (withBlock is not null)
            {
                withBlock.Click += value_Click;
            }
        }
    }

    internal System.Windows.Forms.Label lblMessage2
    {
        get
        {
            return lblMessage;
        }

        set
        {
            EventHandler value_Click = lblMessage_Click;
            var withBlock = lblMessage;
            if (withBlock is not null)
            {
                withBlock.Click -= value_Click;
            }

            lblMessage = value;
            withBlock = lblMessage;
            if (withBlock is not null)
            {
                withBlock.Click += value_Click;
            }
        }
    }

    internal System.Windows.Forms.Button btnClose;

    internal System.Windows.Forms.Button btnClose2
    {
        get
        {
            return btnClose;
        }

        set
        {
            EventHandler value_Click = btnClose_Click;
            var withBlock = btnClose;
            if (withBlock is not null)
            {
                withBlock.Click -= value_Click;
            }

            btnClose = value;
            withBlock = btnClose;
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
        lblTitle2 = new System.Windows.Forms.Label();
        lblMessage2 = new System.Windows.Forms.Label();
        btnClose2 = new System.Windows.Forms.Button();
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
