using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog of the numbering rule: start, step, leading zeros, restart in each folder and where the
/// number goes; the caller reads GetSettings after DialogResult.OK. Files are numbered in list
/// order.
/// </summary>
public sealed class IncrementSettingsForm : Form
{
    private NumberingOptions m_settings = null;

    public IncrementSettingsForm()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
        m_cmbInsertMode.Items.AddRange(new object[] {
            NumberingOptions.InsertIncrementalNumber.Before,
            NumberingOptions.InsertIncrementalNumber.After,
            NumberingOptions.InsertIncrementalNumber.Random});
        // Selecting the first entry means SelectedItem is never null when it is cast on Ok.
        m_cmbInsertMode.SelectedIndex = 0;
    }

    public NumberingOptions GetSettings()
    {
        return m_settings;
    }

    /// <summary>
    /// Nothing is checked here. Every combination the controls allow is accepted.
    /// </summary>
    private void m_okBtn_Click(object sender, EventArgs e)
    {
        // Step has a minimum of 1, so it is never zero. Start ranges from 0 to 99999 and Step from
        // 1 to 9999, so both fit in an int.
        NumberingOptions settings = new NumberingOptions((int)m_numStart.Value, (int)m_numStep.Value, m_chkRestart.Checked);
        settings.LeadingZeros = m_chkLeadingZeros.Checked;
        settings.InsertMode = (NumberingOptions.InsertIncrementalNumber)m_cmbInsertMode.SelectedItem;
        m_settings = settings;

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

    private Label m_lblStart;
    private NumericUpDown m_numStart;
    private Label m_lblStep;
    private NumericUpDown m_numStep;
    private CheckBox m_chkLeadingZeros;
    private CheckBox m_chkRestart;
    private ComboBox m_cmbInsertMode;
    private Button m_okBtn;
    private Button m_cancelBtn;

    private void InitializeComponent() {
        this.m_lblStart = new System.Windows.Forms.Label();
        this.m_numStart = new System.Windows.Forms.NumericUpDown();
        this.m_lblStep = new System.Windows.Forms.Label();
        this.m_numStep = new System.Windows.Forms.NumericUpDown();
        this.m_chkLeadingZeros = new System.Windows.Forms.CheckBox();
        this.m_chkRestart = new System.Windows.Forms.CheckBox();
        this.m_cmbInsertMode = new System.Windows.Forms.ComboBox();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_cancelBtn = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.m_numStart)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numStep)).BeginInit();
        this.SuspendLayout();
        // 
        // m_lblStart
        // 
        this.m_lblStart.AutoSize = true;
        this.m_lblStart.Location = new System.Drawing.Point(12, 15);
        this.m_lblStart.Name = "m_lblStart";
        this.m_lblStart.Size = new System.Drawing.Size(32, 13);
        this.m_lblStart.Text = "Start:";
        // 
        // m_numStart
        // 
        this.m_numStart.Location = new System.Drawing.Point(90, 12);
        this.m_numStart.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
        this.m_numStart.Name = "m_numStart";
        this.m_numStart.Size = new System.Drawing.Size(100, 20);
        this.m_numStart.TabIndex = 0;
        this.m_numStart.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // m_lblStep
        // 
        this.m_lblStep.AutoSize = true;
        this.m_lblStep.Location = new System.Drawing.Point(12, 41);
        this.m_lblStep.Name = "m_lblStep";
        this.m_lblStep.Size = new System.Drawing.Size(32, 13);
        this.m_lblStep.Text = "Step:";
        // 
        // m_numStep
        // 
        this.m_numStep.Location = new System.Drawing.Point(90, 38);
        this.m_numStep.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.m_numStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.m_numStep.Name = "m_numStep";
        this.m_numStep.Size = new System.Drawing.Size(100, 20);
        this.m_numStep.TabIndex = 1;
        this.m_numStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // m_chkLeadingZeros
        // 
        this.m_chkLeadingZeros.AutoSize = true;
        this.m_chkLeadingZeros.Location = new System.Drawing.Point(210, 13);
        this.m_chkLeadingZeros.Name = "m_chkLeadingZeros";
        this.m_chkLeadingZeros.Size = new System.Drawing.Size(92, 17);
        this.m_chkLeadingZeros.TabIndex = 2;
        this.m_chkLeadingZeros.Text = "Leading zeros";
        this.m_chkLeadingZeros.UseVisualStyleBackColor = true;
        // 
        // m_chkRestart
        // 
        this.m_chkRestart.AutoSize = true;
        this.m_chkRestart.Location = new System.Drawing.Point(210, 39);
        this.m_chkRestart.Name = "m_chkRestart";
        this.m_chkRestart.Size = new System.Drawing.Size(150, 17);
        this.m_chkRestart.TabIndex = 3;
        this.m_chkRestart.Text = "Restart in each folder";
        this.m_chkRestart.UseVisualStyleBackColor = true;
        // 
        // m_cmbInsertMode
        // 
        this.m_cmbInsertMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cmbInsertMode.Location = new System.Drawing.Point(90, 66);
        this.m_cmbInsertMode.Name = "m_cmbInsertMode";
        this.m_cmbInsertMode.Size = new System.Drawing.Size(100, 21);
        this.m_cmbInsertMode.TabIndex = 4;
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(305, 100);
        this.m_okBtn.Name = "m_okBtn";
        this.m_okBtn.Size = new System.Drawing.Size(75, 23);
        this.m_okBtn.TabIndex = 6;
        this.m_okBtn.Text = "Ok";
        this.m_okBtn.UseVisualStyleBackColor = true;
        this.m_okBtn.Click += new System.EventHandler(this.m_okBtn_Click);
        // 
        // m_cancelBtn
        // 
        this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_cancelBtn.Location = new System.Drawing.Point(224, 100);
        this.m_cancelBtn.Name = "m_cancelBtn";
        this.m_cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_cancelBtn.TabIndex = 5;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.UseVisualStyleBackColor = true;
        // 
        // IncrementSettingsForm
        // 
        this.AcceptButton = this.m_okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_cancelBtn;
        this.ClientSize = new System.Drawing.Size(392, 135);
        this.Controls.Add(this.m_cancelBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_cmbInsertMode);
        this.Controls.Add(this.m_chkRestart);
        this.Controls.Add(this.m_chkLeadingZeros);
        this.Controls.Add(this.m_numStep);
        this.Controls.Add(this.m_lblStep);
        this.Controls.Add(this.m_numStart);
        this.Controls.Add(this.m_lblStart);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "IncrementSettingsForm";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Numbering";
        ((System.ComponentModel.ISupportInitialize)(this.m_numStart)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numStep)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
