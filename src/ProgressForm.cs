/*
 * Shows an endless progress animation. The timer, enabled by the designer, fires every 30 ms and
 * each tick moves the bar one step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public sealed class ProgressForm : Form
{
    int percent = 0;
    public ProgressForm() {
        InitializeComponent();
    }

    private void m_timer_Tick(object sender, EventArgs e) {
        // Value runs from 0 to 100, the bar's default range. After a tick leaves percent at 101,
        // the next tick wraps it to 0, so one sweep takes 101 ticks, about 3 seconds.
        if (percent > 100)
            percent = 0;
        if (percent <= 100) {
            m_progressBar.Value = percent;
            percent++;
        }
    }
    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;
    private ProgressBar m_progressBar;
    private Label m_StatusLable;
    private Timer m_timer;

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.m_progressBar = new System.Windows.Forms.ProgressBar();
        this.m_StatusLable = new System.Windows.Forms.Label();
        this.m_timer = new System.Windows.Forms.Timer(this.components);
        this.SuspendLayout();
        // 
        // m_progressBar
        // 
        this.m_progressBar.Location = new System.Drawing.Point(12, 31);
        this.m_progressBar.Name = "m_progressBar";
        this.m_progressBar.Size = new System.Drawing.Size(268, 23);
        this.m_progressBar.TabIndex = 0;
        // 
        // m_StatusLable
        // 
        this.m_StatusLable.AutoSize = true;
        this.m_StatusLable.Location = new System.Drawing.Point(9, 9);
        this.m_StatusLable.Name = "m_StatusLable";
        this.m_StatusLable.Size = new System.Drawing.Size(114, 13);
        this.m_StatusLable.TabIndex = 1;
        this.m_StatusLable.Text = "Checking for updates";
        // 
        // m_timer
        // 
        this.m_timer.Enabled = true;
        this.m_timer.Interval = 30;
        this.m_timer.Tick += new System.EventHandler(this.m_timer_Tick);
        // 
        // ProgressForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 66);
        this.Controls.Add(this.m_StatusLable);
        this.Controls.Add(this.m_progressBar);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "ProgressBar";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "UltimateReNamer Preferences";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
