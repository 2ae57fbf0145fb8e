using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog of the insert rule: the text, where it goes, and whether it overwrites; the caller reads
/// GetInsert after DialogResult.OK.
/// </summary>
public sealed class InsertRuleDialog : Form
{
    private InsertSettings m_insert = null;

    public InsertRuleDialog()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
        m_cmbWhere.Items.AddRange(new object[] {
            InsertSettings.WhereToInsert.Beginning,
            InsertSettings.WhereToInsert.End,
            InsertSettings.WhereToInsert.SpecificPosition,
            InsertSettings.WhereToInsert.RandomPosition,
            InsertSettings.WhereToInsert.BeforeText,
            InsertSettings.WhereToInsert.AfterText});
        // Selecting the first entry means IsTextMode never casts a null SelectedItem.
        m_cmbWhere.SelectedIndex = 0;
    }

    /// <summary>
    /// Stays null until Ok is clicked with a text to insert.
    /// </summary>
    public InsertSettings GetInsert()
    {
        return m_insert;
    }

    /// <summary>
    /// BeforeText and AfterText are the only modes that read the terms box.
    /// </summary>
    private bool IsTextMode()
    {
        return (InsertSettings.WhereToInsert)m_cmbWhere.SelectedItem == InsertSettings.WhereToInsert.BeforeText || (InsertSettings.WhereToInsert)m_cmbWhere.SelectedItem == InsertSettings.WhereToInsert.AfterText;
    }

    private void m_okBtn_Click(object sender, EventArgs e)
    {
        // The text to insert is required in every mode. The terms are required only in the text
        // modes.
        if (m_txtInsert.Text.Length == 0 || (IsTextMode() && m_txtTerms.Text.Length == 0))
        {
            AppHelpers.ShowError(Loc.Instance.GetString("Err_MissInfo"));
            return;
        }
        InsertSettings insert = new InsertSettings();
        insert.SetText(m_txtInsert.Text);
        insert.SetWhereToInsert((InsertSettings.WhereToInsert)m_cmbWhere.SelectedItem);
        // The position is passed in every mode. The spinner keeps it within 0 to 9999.
        insert.SetPosition((int)m_numPosition.Value);
        // Terms are set only in the text modes. In the other modes the box's contents are ignored.
        if (IsTextMode())
            insert.SetTermsFromText(m_txtTerms.Text);
        insert.SetOverwrite(m_chkOverwrite.Checked);
        m_insert = insert;

        DialogResult = DialogResult.OK;
        Close();
    }

    private void m_txtInsert_TextChanged(object sender, EventArgs e)
    {
        // The insert box also strips the separator, while the terms box strips only tokens.
        AppHelpers.StripTokensAndSeparatorWithTooltip(m_txtInsert);
    }

    private void m_txtLines_TextChanged(object sender, EventArgs e)
    {
        AppHelpers.StripTokensWithTooltip(m_txtTerms);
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

    private Label m_lblInsert;
    private TextBox m_txtInsert;
    private ComboBox m_cmbWhere;
    private NumericUpDown m_numPosition;
    private Label m_lblTerms;
    private TextBox m_txtTerms;
    private CheckBox m_chkOverwrite;
    private Button m_okBtn;
    private Button m_cancelBtn;

    private void InitializeComponent() {
        this.m_lblInsert = new System.Windows.Forms.Label();
        this.m_txtInsert = new System.Windows.Forms.TextBox();
        this.m_cmbWhere = new System.Windows.Forms.ComboBox();
        this.m_numPosition = new System.Windows.Forms.NumericUpDown();
        this.m_lblTerms = new System.Windows.Forms.Label();
        this.m_txtTerms = new System.Windows.Forms.TextBox();
        this.m_chkOverwrite = new System.Windows.Forms.CheckBox();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_cancelBtn = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.m_numPosition)).BeginInit();
        this.SuspendLayout();
        // 
        // m_lblInsert
        // 
        this.m_lblInsert.AutoSize = true;
        this.m_lblInsert.Location = new System.Drawing.Point(12, 15);
        this.m_lblInsert.Name = "m_lblInsert";
        this.m_lblInsert.Size = new System.Drawing.Size(36, 13);
        this.m_lblInsert.Text = "Insert:";
        // 
        // m_txtInsert
        // 
        this.m_txtInsert.Location = new System.Drawing.Point(90, 12);
        this.m_txtInsert.Name = "m_txtInsert";
        this.m_txtInsert.Size = new System.Drawing.Size(290, 20);
        this.m_txtInsert.TabIndex = 0;
        this.m_txtInsert.TextChanged += new System.EventHandler(this.m_txtInsert_TextChanged);
        // 
        // m_cmbWhere
        // 
        this.m_cmbWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cmbWhere.Location = new System.Drawing.Point(90, 41);
        this.m_cmbWhere.Name = "m_cmbWhere";
        this.m_cmbWhere.Size = new System.Drawing.Size(180, 21);
        this.m_cmbWhere.TabIndex = 1;
        // 
        // m_numPosition
        // 
        this.m_numPosition.Location = new System.Drawing.Point(280, 41);
        this.m_numPosition.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.m_numPosition.Name = "m_numPosition";
        this.m_numPosition.Size = new System.Drawing.Size(100, 20);
        this.m_numPosition.TabIndex = 2;
        // 
        // m_lblTerms
        // 
        this.m_lblTerms.AutoSize = true;
        this.m_lblTerms.Location = new System.Drawing.Point(12, 73);
        this.m_lblTerms.Name = "m_lblTerms";
        this.m_lblTerms.Size = new System.Drawing.Size(60, 13);
        this.m_lblTerms.Text = "Before/after:";
        // 
        // m_txtTerms
        // 
        this.m_txtTerms.Location = new System.Drawing.Point(90, 70);
        this.m_txtTerms.Name = "m_txtTerms";
        this.m_txtTerms.Size = new System.Drawing.Size(290, 20);
        this.m_txtTerms.TabIndex = 3;
        this.m_txtTerms.TextChanged += new System.EventHandler(this.m_txtLines_TextChanged);
        // 
        // m_chkOverwrite
        // 
        this.m_chkOverwrite.AutoSize = true;
        this.m_chkOverwrite.Location = new System.Drawing.Point(90, 99);
        this.m_chkOverwrite.Name = "m_chkOverwrite";
        this.m_chkOverwrite.Size = new System.Drawing.Size(71, 17);
        this.m_chkOverwrite.TabIndex = 4;
        this.m_chkOverwrite.Text = "Overwrite";
        this.m_chkOverwrite.UseVisualStyleBackColor = true;
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(305, 130);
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
        this.m_cancelBtn.Location = new System.Drawing.Point(224, 130);
        this.m_cancelBtn.Name = "m_cancelBtn";
        this.m_cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_cancelBtn.TabIndex = 5;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.UseVisualStyleBackColor = true;
        // 
        // InsertRuleDialog
        // 
        this.AcceptButton = this.m_okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_cancelBtn;
        this.ClientSize = new System.Drawing.Size(392, 165);
        this.Controls.Add(this.m_cancelBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_chkOverwrite);
        this.Controls.Add(this.m_txtTerms);
        this.Controls.Add(this.m_lblTerms);
        this.Controls.Add(this.m_numPosition);
        this.Controls.Add(this.m_cmbWhere);
        this.Controls.Add(this.m_txtInsert);
        this.Controls.Add(this.m_lblInsert);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "InsertRuleDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Insert";
        ((System.ComponentModel.ISupportInitialize)(this.m_numPosition)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
