using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace BRIRINEX;

[DesignerGenerated()]
public class FrmFlashPanel : Form
{
    private System.ComponentModel.IContainer components;
    public event ClickedContactEventHandler ClickedContact;

    public delegate void ClickedContactEventHandler(object sender, ContactClickedEventArgs e);
    public FrmFlashPanel()
    {
        formLoaded = false;
        mouseEntered = false;
        fadingOut = false;
        showTimer = new System.Timers.Timer();
        fadeTimer = new System.Timers.Timer();
        showTimer.Elapsed += showTimer_Elapsed;
        fadeTimer.Elapsed += fadeTimer_Elapsed;
        fadingIn = false;
        FormClosing += FlashPanel_FormClosing;
        Load += FlashPanel_Load;
        Shown += FlashPanel_Shown;
        VisibleChanged += frmFlashPanel_VisibleChanged;
        InitializeComponent();
    }

    private void FlashPanel_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            Hide();
        }
    }

    private void FlashPanel_Load(object sender, EventArgs e)
    {
        formLoaded = true;
    }

    public void AddMouseLeaveHandlers()
    {
        foreach (Control c in Controls)
            HookItUp(c);

        MouseLeave -= CheckMouseLeave;
        MouseLeave += CheckMouseLeave;
    }

    public void HookItUp(Control c)
    {
        c.MouseLeave -= CheckMouseLeave;
        c.MouseLeave += CheckMouseLeave;
        if (c.HasChildren)
            foreach (Control cc in c.Controls)
                HookItUp(cc);
    }

    private void CheckMouseLeave(object sender, EventArgs e)
    {
        if (!IsMouseOnForm())
            MouseLeft();
        else
        {
            if (!mouseEntered)
            {
                mouseEntered = true;
                showTimer.Stop();
            }

            if (fadingOut)
            {
                if (!mouseEntered)
                    mouseEntered = true;

                FadeIn(100);
            }
        }
    }

    public bool IsMouseOnForm()
    {
        Form form = this;
        return LocationIsOnForm(ref form, Cursor.Position);
    }

    public bool LocationIsOnForm(ref Form isOnForm, Point location)
    {
        return LocationIsOnForm(ref isOnForm, location.X, location.Y);
    }

    public bool LocationIsOnForm(ref Form isOnForm, int x, int y)
    {
        int left = isOnForm.Location.X;
        int top = isOnForm.Location.Y;
        
        checked
        {
            int right = left + isOnForm.Width;
            int bottom = top + isOnForm.Height;

            var xOnForm = (x >= left) && (x <= right);
            var yOnForm = (y >= top) && (y <= bottom);

            return xOnForm && yOnForm;
        }
    }

    private void MouseLeft()
    {
        FadeOut();
    }

    public void ReloadData()
    {
        LoadData();
    }

    public void LoadData()
    {
        ListView1.BeginUpdate();
        ListView1.Controls.Clear();
        var i = 0;
        foreach (var account in Settings.SettingsAccountWrapper.GetAccounts())
        {
            if (account.MonitoringExtensions is not null)
            {
                foreach (var extension in account.MonitoringExtensions)
                {
                    var itm = new FlashPanelContact(ref ilStatusIcons);
                    checked
                    {
                        itm.Top = 29 * i;
                        itm.ExtensionName = extension.Name;
                        itm.Extension = extension.Extension;
                        itm.SetState(Enums.ApplicationStatus.NotLoggedIn);
                        itm.ContactClicked += ContactItem_ClickedContact;
                        ListView1.Controls.Add(itm);
                        i += 1;
                    }
                }
            }
        }

        SetSize();
        AddMouseLeaveHandlers();
        ListView1.EndUpdate();
    }

    public void ContactItem_ClickedContact(object sender, ContactClickedEventArgs e)
    {
        var handler = ClickedContact;
        if (handler is not null)
            handler(sender, e);
    }

    public void SetDisconnected(Settings.SettingsAccount account)
    {
        if (Information.IsNothing(account))
        {
            foreach (FlashPanelContact contact in ListView1.Controls)
                contact.SetState(Enums.ApplicationStatus.NotLoggedIn);
        }
        else
        {
            if (account.MonitoringExtensions is not null)
            {
                foreach (Settings.SettingsMonitoringExtension monitor in account.MonitoringExtensions)
                {
                    foreach (FlashPanelContact contact in ListView1.Controls)
                        if (Operators.CompareString(contact.Extension, monitor.Extension, false) == 0)
                            contact.SetState(Enums.ApplicationStatus.NotLoggedIn);
                }
            }
        }
    }

    public void SetExtensionState(string extension, Enums.ApplicationStatus state, bool showChanges = true)
    {
        foreach (FlashPanelContact contact in ListView1.Controls)
        {
            if (Operators.CompareString(contact.Extension, extension, false) == 0)
            {
                contact.SetState(state);
                if (formLoaded && showChanges & BRIRINEX.My.MySettingsProperty.Settings.PopupBLFonAcitivity)
                    ShowMe(true);
                break;
            }
        }
    }

    public delegate void DlgPanelVisible(bool visible, int timeout);
    public void ShowMe(bool setVisible, int timeout = 2000)
    {
        if (InvokeRequired)
        {
            var d = new DlgPanelVisible(ShowMe);
            if (!IsDisposed & !Disposing)
                Invoke(d, setVisible, timeout);
        }
        else if (setVisible)
        {
            Show();
            FadeIn(100);
            mouseEntered = false;
            if (timeout != -1)
            {
                showTimer.Stop();
                showTimer.Interval = timeout;
                showTimer.Start();
            }
        }
        else
        {
            FadeOut();
        }
    }

    private System.Timers.Timer showTimer;
    private void FlashPanel_Shown(object sender, EventArgs e)
    {
        SetSize();
    }

    private void SetSize()
    {
        WindowsIntegration.ScreenHelper sh;
        Screen taskbarScreen;
        try
        {
            sh = new WindowsIntegration.ScreenHelper();
            try
            {
                taskbarScreen = sh.TaskBarIsOnScreen;
            }
            catch (Exception ex)
            {
                taskbarScreen = Screen.PrimaryScreen;
            }
        }
        catch (Exception ex)
        {
            sh = null;
            taskbarScreen = Screen.PrimaryScreen;
        }

        checked
        {
            Height = 29 * ListView1.Controls.Count + 8;
        }

        int fxPos = 0;
        int fyPos = 0;

        if (sh is not null)
        {
            switch (sh.TaskBarDockEdge)
            {
                case WindowsIntegration.TaskbarPosition.Left:
                    {
                        checked
                        {
                            fxPos = taskbarScreen.WorkingArea.X + (int)Math.Round((taskbarScreen.WorkingArea.Width - Width) * (BRIRINEX.My.MySettingsProperty.Settings.HorizontalPopupsPosition / 100d));
                            fyPos = taskbarScreen.WorkingArea.Y + (taskbarScreen.WorkingArea.Height - Height);
                        }

                        break;
                    }

                case WindowsIntegration.TaskbarPosition.Top:
                    {
                        checked
                        {
                            fxPos = taskbarScreen.WorkingArea.X + (int)Math.Round((taskbarScreen.WorkingArea.Width - Width) * (BRIRINEX.My.MySettingsProperty.Settings.HorizontalPopupsPosition / 100d));
                            fyPos = taskbarScreen.WorkingArea.Y;
                        }

                        break;
                    }

                case WindowsIntegration.TaskbarPosition.Right:
                    {
                        checked
                        {
                            fxPos = taskbarScreen.WorkingArea.X + (int)Math.Round((taskbarScreen.WorkingArea.Width - Width) * (BRIRINEX.My.MySettingsProperty.Settings.HorizontalPopupsPosition / 100d));
                            fyPos = taskbarScreen.WorkingArea.Y + (taskbarScreen.WorkingArea.Height - Height);
                        }

                        break;
                    }

                case WindowsIntegration.TaskbarPosition.Bottom:
                    {
                        checked
                        {
                            fxPos = taskbarScreen.WorkingArea.X + (int)Math.Round((taskbarScreen.WorkingArea.Width - Width) * (BRIRINEX.My.MySettingsProperty.Settings.HorizontalPopupsPosition / 100d));
                            fyPos = taskbarScreen.WorkingArea.Y + (taskbarScreen.WorkingArea.Height - Height);
                        }

                        break;
                    }
            }
        }

        Location = new Point(fxPos, fyPos);
    }

    private void showTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        showTimer.Stop();
        ShowMe(false);
    }

    private System.Timers.Timer fadeTimer;
    private bool formLoaded;
    private bool mouseEntered;
    private bool fadingOut;
    private bool fadingIn;
    private double fadeStepSize;
    public void FadeIn(int duration = 500)
    {
        fadingIn = true;
        fadeTimer.Stop();
        fadeTimer.Interval = duration / 100d;
        fadeStepSize = 0.05d;
        fadeTimer.Start();
    }

    public void FadeOut(int duration = 2000)
    {
        fadingOut = true;
        fadeTimer.Stop();
        fadeTimer.Interval = duration / 100d;
        fadeStepSize = -0.05d;
        fadeTimer.Start();
    }

    private void fadeTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        SetOpacity(fadeStepSize, true);
        if ((fadeStepSize < 0d) & Opacity.Equals(0d))
        {
            fadingOut = false;
            fadeTimer.Stop();
            FormShowOrHideMe(false);
        }
        else if ((fadeStepSize > 0d) & Opacity.Equals(1d))
        {
            fadingIn = false;
            fadeTimer.Stop();
        }
        else
        {
            fadeTimer.Start();
        }
    }

    public delegate void DlgClose();
    public delegate void DlgShowOrHideMe(bool show);
    private void FormShowOrHideMe(bool show)
    {
        if (InvokeRequired)
        {
            var d = new DlgShowOrHideMe(FormShowOrHideMe);
            Invoke(d, show);
        }
        else if (show)
        {
            Show();
        }
        else
        {
            Hide();
        }
    }

    public delegate void DlgSetOpacity(double value, bool delta);
    private void SetOpacity(double value, bool delta = false)
    {
        if (InvokeRequired)
        {
            var d = new DlgSetOpacity(SetOpacity);
            Invoke(d, value, delta);
        }
        else if (delta)
        {
            Opacity += value;
        }
        else
        {
            Opacity = value;
        }
    }

    private void frmFlashPanel_VisibleChanged(object sender, EventArgs e)
    {
        if (!Visible)
            showTimer_Elapsed(null, null);
    }
    #region Designer

    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && components is not null)
                components.Dispose();
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    // Required by the Windows Form Designer
    internal System.Windows.Forms.ImageList ilStatusIcons;
    internal System.Windows.Forms.ListView ListView1;

    // NOTE: The following procedure is required by the Windows Form Designer
    // It can be modified using the Windows Form Designer.  
    // Do not modify it using the code editor.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFlashPanel));
        ilStatusIcons = new System.Windows.Forms.ImageList(components);
        ListView1 = new System.Windows.Forms.ListView();
        SuspendLayout();
        // 
        // ListView1
        // 
        ListView1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
        ListView1.BackColor = System.Drawing.Color.Fuchsia;
        ListView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
        ListView1.Location = new System.Drawing.Point(0, 4);
        ListView1.Margin = new System.Windows.Forms.Padding(0);
        ListView1.Name = "ListView1";
        ListView1.Size = new System.Drawing.Size(220, 320);
        ListView1.TabIndex = 0;
        ListView1.UseCompatibleStateImageBehavior = false;
        // 
        // FrmFlashPanel
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        BackColor = System.Drawing.Color.Black;
        ClientSize = new System.Drawing.Size(220, 328);
        ControlBox = false;
        Controls.Add(ListView1);
        DoubleBuffered = true;
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "frmFlashPanel";
        ShowIcon = false;
        ShowInTaskbar = false;
        Text = "FlashPanel";
        TopMost = true;
        TransparencyKey = System.Drawing.Color.Fuchsia;
        ResumeLayout(false);
    }
    #endregion
}
