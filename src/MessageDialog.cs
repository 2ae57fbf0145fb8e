/*
 * Update notice. The constructor fills its labels with the running assembly's version, the given
 * link and the given message. The user can then open the download form or cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class MessageDialog : Form
{
    private System.ComponentModel.IContainer components = null;

    public MessageDialog( string linkValue, string message ) {
        InitializeComponent();

        // Runs after InitializeComponent, which creates these labels; their designer texts are
        // prefixes that the values are appended to.
        m_VersionLabel.Text += System.Reflection.Assembly.LoadFile(Application.StartupPath + "\\" + "PelnoRo.exe").GetName().Version;
        m_LinkLabel.Text += linkValue;
        m_UpdateMessage.Text = message;
        WindowPositioner.ApplyPosition(this);
    }

    private void CancelButton_Click(Object sender, EventArgs e) {
        this.Close();
        ReportSender.StartAdminReport();
    }

    private void DownloadButton_Click(Object sender, EventArgs e) {
        // The download form is owned by this dialog and disposed after it closes, and then this
        // dialog closes too.
        UpdateDownloadForm dwDlg = new UpdateDownloadForm();
        dwDlg.ShowDialog( this );
        dwDlg.Dispose();
        Close();
    }

    private void MessageDialog_Shown(Object sender, EventArgs e) {
        // Focus is set in Shown because a control can take focus only once it is visible.
        DownloadBtn.Focus();
    }

    #region Windows Form Designer generated code

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent() {
        this.m_label1 = new System.Windows.Forms.Label();
        this.m_VersionLabel = new System.Windows.Forms.Label();
        this.m_LinkLabel = new System.Windows.Forms.Label();
        this.m_UpdateMessage = new System.Windows.Forms.RichTextBox();
        this.DownloadBtn = new System.Windows.Forms.Button();
        this.m_CancelBtn = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // m_label1
        // 
        this.m_label1.Location = new System.Drawing.Point(12, 9);
        this.m_label1.Name = "m_label1";
        this.m_label1.Size = new System.Drawing.Size(273, 34);
        this.m_label1.TabIndex = 0;
        this.m_label1.Text = "There is a new release available for download. ";
        // 
        // m_VersionLabel
        // 
        this.m_VersionLabel.AutoSize = true;
        this.m_VersionLabel.Location = new System.Drawing.Point(12, 66);
        this.m_VersionLabel.Name = "m_VersionLabel";
        this.m_VersionLabel.Size = new System.Drawing.Size(78, 13);
        this.m_VersionLabel.TabIndex = 1;
        this.m_VersionLabel.Text = "Current version ";
        // 
        // m_LinkLabel
        // 
        this.m_LinkLabel.AutoSize = true;
        this.m_LinkLabel.Location = new System.Drawing.Point(12, 99);
        this.m_LinkLabel.Name = "m_LinkLabel";
        this.m_LinkLabel.Size = new System.Drawing.Size(78, 13);
        this.m_LinkLabel.TabIndex = 1;
        this.m_LinkLabel.Text = "Link address ";
        // 
        // m_UpdateMessage
        // 
        this.m_UpdateMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.m_UpdateMessage.Location = new System.Drawing.Point(12, 134);
        this.m_UpdateMessage.Name = "m_UpdateMessage";
        this.m_UpdateMessage.ReadOnly = true;
        this.m_UpdateMessage.Size = new System.Drawing.Size(301, 162);
        this.m_UpdateMessage.TabIndex = 2;
        this.m_UpdateMessage.Text = "";
        // 
        // DownloadBtn
        // 
        this.DownloadBtn.Location = new System.Drawing.Point(195, 313);
        this.DownloadBtn.Name = "DownloadBtn";
        this.DownloadBtn.Size = new System.Drawing.Size(118, 23);
        this.DownloadBtn.TabIndex = 3;
        this.DownloadBtn.Text = "Download Page...";
        this.DownloadBtn.UseVisualStyleBackColor = true;
        this.DownloadBtn.Click += new System.EventHandler(this.DownloadButton_Click);
        // 
        // m_CancelBtn
        // 
        this.m_CancelBtn.Location = new System.Drawing.Point(114, 313);
        this.m_CancelBtn.Name = "m_CancelBtn";
        this.m_CancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_CancelBtn.TabIndex = 3;
        this.m_CancelBtn.Text = "Cancel";
        this.m_CancelBtn.UseVisualStyleBackColor = true;
        this.m_CancelBtn.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // MessageDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(325, 348);
        this.Controls.Add(this.m_CancelBtn);
        this.Controls.Add(this.DownloadBtn);
        this.Controls.Add(this.m_UpdateMessage);
        this.Controls.Add(this.m_LinkLabel);
        this.Controls.Add(this.m_VersionLabel);
        this.Controls.Add(this.m_label1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "AboutDlg";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Update.Available";
        this.Shown += new System.EventHandler(this.MessageDialog_Shown);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private RichTextBox m_UpdateMessage;
    private Button DownloadBtn;
    private Button m_CancelBtn;
    private Label m_label1;
    private Label m_VersionLabel;
    private Label m_LinkLabel;
}
