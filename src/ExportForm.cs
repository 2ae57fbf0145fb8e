using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// Writes a copy of the settings file beside the program to a file the user picks.
/// </summary>
public sealed class ExportForm : Form
{
    public ExportForm()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
    }

    private void m_browseBtn_Click(object sender, EventArgs e)
    {
        SaveFileDialog sfd = new SaveFileDialog();
        // The suggested name matches the name of the file being copied.
        sfd.FileName = "Settings.ini";
        if (sfd.ShowDialog(this) == DialogResult.OK)
        {
            m_txtPath.Text = sfd.FileName;
        }
    }

    private void m_okBtn_Click(object sender, EventArgs e)
    {
        // Only an empty path is refused. A path typed by hand is accepted without browsing.
        if (m_txtPath.Text.Length == 0)
        {
            AppHelpers.ShowError(Loc.Instance.GetString("Err_MissInfo"));
            return;
        }
        // The third argument lets an existing file at the picked path be replaced.
        File.Copy(Application.StartupPath + "\\Settings.ini", m_txtPath.Text, true);

        DialogResult = DialogResult.OK;
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code
    private System.ComponentModel.IContainer components = null;

    private TextBox m_txtPath;
    private Button m_browseBtn;
    private Button m_okBtn;
    private Button m_cancelBtn;

    private void InitializeComponent() {
        this.m_txtPath = new System.Windows.Forms.TextBox();
        this.m_browseBtn = new System.Windows.Forms.Button();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_cancelBtn = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // m_txtPath
        // 
        this.m_txtPath.Location = new System.Drawing.Point(12, 12);
        this.m_txtPath.Name = "m_txtPath";
        this.m_txtPath.Size = new System.Drawing.Size(314, 20);
        this.m_txtPath.TabIndex = 0;
        // 
        // m_browseBtn
        // 
        this.m_browseBtn.Location = new System.Drawing.Point(332, 10);
        this.m_browseBtn.Name = "m_browseBtn";
        this.m_browseBtn.Size = new System.Drawing.Size(48, 23);
        this.m_browseBtn.TabIndex = 1;
        this.m_browseBtn.Text = "...";
        this.m_browseBtn.UseVisualStyleBackColor = true;
        this.m_browseBtn.Click += new System.EventHandler(this.m_browseBtn_Click);
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(305, 45);
        this.m_okBtn.Name = "m_okBtn";
        this.m_okBtn.Size = new System.Drawing.Size(75, 23);
        this.m_okBtn.TabIndex = 3;
        this.m_okBtn.Text = "Ok";
        this.m_okBtn.UseVisualStyleBackColor = true;
        this.m_okBtn.Click += new System.EventHandler(this.m_okBtn_Click);
        // 
        // m_cancelBtn
        // 
        this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_cancelBtn.Location = new System.Drawing.Point(224, 45);
        this.m_cancelBtn.Name = "m_cancelBtn";
        this.m_cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_cancelBtn.TabIndex = 2;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.UseVisualStyleBackColor = true;
        // 
        // ExportForm
        // 
        this.AcceptButton = this.m_okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_cancelBtn;
        this.ClientSize = new System.Drawing.Size(392, 80);
        this.Controls.Add(this.m_cancelBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_browseBtn);
        this.Controls.Add(this.m_txtPath);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "ExportForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Export settings";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
