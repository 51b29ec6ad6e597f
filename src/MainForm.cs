/*
 * Hosts the main window. On construction it loads display settings, lays out screens, prepares
 * calendar state and hands itself to PanelManager. It then re-applies layout on resize and
 * releases the screen when the device hibernates.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System;
using Microsoft.WindowsCE.Forms;

public sealed class MainForm : FormBase
{
    private IContainer components = null;
    private bool m_firstResize = true;

    public MainForm()
    {
        InitializeComponent();
        InitializeScreens();
        base.Resize += MainForm_Resize;
        MobileDevice.Hibernate += MobileDevice_Hibernate;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.SuspendLayout();
        // MainForm
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(480, 588);
        this.Location = new System.Drawing.Point(0, 52);
        this.MinimizeBox = false;
        this.Name = "DummyAnimationForm";
        this.Text = "DummyAnimationForm";
        this.Load += new System.EventHandler(MainForm_Load);
        this.ResumeLayout(false);
    }

    private void MobileDevice_Hibernate(object sender, EventArgs e)
    {
        DisplayManager.ReleaseScreen();
    }

    private void InitializeScreens()
    {
        DisplayManager.LoadSettings();
        DisplayManager.ReloadConfig();
        DisplayManager.ApplyLayout(false);
        CalendarState.ApplyCalendarType();
        CalendarState.RecalculateDate();
        PanelManager.Initialize(this);
    }

    /// <summary>
    /// The first Resize is skipped, since the constructor's ApplyLayout(false) has already run.
    /// Later resizes close any open dialog and re-apply layout with true.
    /// </summary>
    private void MainForm_Resize(object sender, EventArgs e)
    {
        if (m_firstResize)
        {
            m_firstResize = false;
            return;
        }
        if (GetActiveDialog() != null)
        {
            CloseActiveDialog();
        }

        DisplayManager.ApplyLayout(true);
    }

    private void MainForm_Load(object sender, EventArgs e)
    {

    }
}
