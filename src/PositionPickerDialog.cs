using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A small window the user moves to where dialogs should open; the caller reads Location after
/// DialogResult.OK.
/// </summary>
public sealed class PositionPickerDialog : Form
{
    public PositionPickerDialog()
    {
        InitializeComponent();
        // Called after InitializeComponent, so it acts on the finished window and the designer's
        // settings, including StartPosition, cannot overwrite it afterwards.
        WindowPositioner.ApplyPosition(this);
    }

    private void m_okBtn_Click(object sender, EventArgs e)
    {
        // Set here because only the Cancel button carries a DialogResult.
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

    private Label m_lblInfo;
    private Button m_okBtn;
    private Button m_cancelBtn;

    private void InitializeComponent() {
        this.m_lblInfo = new System.Windows.Forms.Label();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_cancelBtn = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // m_lblInfo
        // 
        this.m_lblInfo.Location = new System.Drawing.Point(12, 9);
        this.m_lblInfo.Name = "m_lblInfo";
        this.m_lblInfo.Size = new System.Drawing.Size(200, 30);
        this.m_lblInfo.Text = "Move this window to where dialogs should open.";
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(137, 45);
        this.m_okBtn.Name = "m_okBtn";
        this.m_okBtn.Size = new System.Drawing.Size(75, 23);
        this.m_okBtn.TabIndex = 1;
        this.m_okBtn.Text = "Ok";
        this.m_okBtn.UseVisualStyleBackColor = true;
        this.m_okBtn.Click += new System.EventHandler(this.m_okBtn_Click);
        // 
        // m_cancelBtn
        // 
        this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_cancelBtn.Location = new System.Drawing.Point(56, 45);
        this.m_cancelBtn.Name = "m_cancelBtn";
        this.m_cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_cancelBtn.TabIndex = 0;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.UseVisualStyleBackColor = true;
        // 
        // PositionPickerDialog
        // 
        this.AcceptButton = this.m_okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_cancelBtn;
        this.ClientSize = new System.Drawing.Size(224, 80);
        this.Controls.Add(this.m_cancelBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_lblInfo);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "PositionPickerDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Position";
        this.ResumeLayout(false);
    }
    #endregion
}
