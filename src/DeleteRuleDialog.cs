using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Dialog of the delete rule: the terms or positions to remove, case and extension options; the
/// caller reads GetDelete after DialogResult.OK.
/// </summary>
public sealed class DeleteRuleDialog : Form
{
    private TextRemovalOptions m_delete = null;

    public DeleteRuleDialog()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
        m_cmbWhere.Items.AddRange(new object[] {
            TextRemovalOptions.WhereToRemove.RemoveThisText,
            TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText,
            TextRemovalOptions.WhereToRemove.BetweenPosition,
            TextRemovalOptions.WhereToRemove.BeforePosition,
            TextRemovalOptions.WhereToRemove.AfterPosition});
        // Selecting the first entry means SelectedItem is never null, which the cast in the Ok
        // handler relies on. The list is drop-down only, so it cannot be cleared.
        m_cmbWhere.SelectedIndex = 0;
    }

    /// <summary>
    /// Stays null until Ok is clicked with valid data.
    /// </summary>
    public TextRemovalOptions GetDelete()
    {
        return m_delete;
    }

    private void m_okBtn_Click(object sender, EventArgs e)
    {
        TextRemovalOptions.WhereToRemove where = (TextRemovalOptions.WhereToRemove)m_cmbWhere.SelectedItem;
        bool textMode = where == TextRemovalOptions.WhereToRemove.RemoveThisText || where == TextRemovalOptions.WhereToRemove.RemoveAllExceptThisText;
        // Only the two text modes need terms. The position modes accept an empty box.
        if (textMode && m_txtTerms.Text.Length == 0)
        {
            AppHelpers.ShowError(Loc.Instance.GetString("Err_MissInfo"));
            return;
        }
        TextRemovalOptions delete = new TextRemovalOptions();
        delete.SetWhereToRemove(where);
        delete.SetIgnoreCase(m_chkIgnoreCase.Checked);
        // Terms are parsed only in the text modes. The three positions below are passed in every
        // mode.
        if (textMode)
            delete.ProcessText(m_txtTerms.Text);
        // Each spinner ranges from 0 to 9999, so the casts to int cannot overflow.
        delete.SetStartPosition((int)m_numStart.Value);
        delete.SetEndPosition((int)m_numFrom.Value);
        delete.SetPositionIndex((int)m_numTo.Value);
        delete.SetIncludeExtension(m_chkExtension.Checked);
        // m_delete is assigned only after every setter has run, so GetDelete never returns a
        // half-filled object.
        m_delete = delete;

        DialogResult = DialogResult.OK;
        Close();
    }

    private void m_txtTerms_TextChanged(object sender, EventArgs e)
    {
        // This runs on every edit of the box.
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

    private Label m_lblTerms;
    private TextBox m_txtTerms;
    private ComboBox m_cmbWhere;
    private NumericUpDown m_numStart;
    private Label m_lblBetween;
    private NumericUpDown m_numFrom;
    private NumericUpDown m_numTo;
    private CheckBox m_chkIgnoreCase;
    private CheckBox m_chkExtension;
    private Button m_okBtn;
    private Button m_cancelBtn;

    private void InitializeComponent() {
        this.m_lblTerms = new System.Windows.Forms.Label();
        this.m_txtTerms = new System.Windows.Forms.TextBox();
        this.m_cmbWhere = new System.Windows.Forms.ComboBox();
        this.m_numStart = new System.Windows.Forms.NumericUpDown();
        this.m_lblBetween = new System.Windows.Forms.Label();
        this.m_numFrom = new System.Windows.Forms.NumericUpDown();
        this.m_numTo = new System.Windows.Forms.NumericUpDown();
        this.m_chkIgnoreCase = new System.Windows.Forms.CheckBox();
        this.m_chkExtension = new System.Windows.Forms.CheckBox();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_cancelBtn = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.m_numStart)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numFrom)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numTo)).BeginInit();
        this.SuspendLayout();
        // 
        // m_lblTerms
        // 
        this.m_lblTerms.AutoSize = true;
        this.m_lblTerms.Location = new System.Drawing.Point(12, 15);
        this.m_lblTerms.Name = "m_lblTerms";
        this.m_lblTerms.Size = new System.Drawing.Size(30, 13);
        this.m_lblTerms.Text = "Text:";
        // 
        // m_txtTerms
        // 
        this.m_txtTerms.Location = new System.Drawing.Point(90, 12);
        this.m_txtTerms.Name = "m_txtTerms";
        this.m_txtTerms.Size = new System.Drawing.Size(290, 20);
        this.m_txtTerms.TabIndex = 0;
        this.m_txtTerms.TextChanged += new System.EventHandler(this.m_txtTerms_TextChanged);
        // 
        // m_cmbWhere
        // 
        this.m_cmbWhere.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_cmbWhere.Location = new System.Drawing.Point(90, 41);
        this.m_cmbWhere.Name = "m_cmbWhere";
        this.m_cmbWhere.Size = new System.Drawing.Size(180, 21);
        this.m_cmbWhere.TabIndex = 1;
        // 
        // m_numStart
        // 
        this.m_numStart.Location = new System.Drawing.Point(280, 41);
        this.m_numStart.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.m_numStart.Name = "m_numStart";
        this.m_numStart.Size = new System.Drawing.Size(100, 20);
        this.m_numStart.TabIndex = 2;
        // 
        // m_lblBetween
        // 
        this.m_lblBetween.AutoSize = true;
        this.m_lblBetween.Location = new System.Drawing.Point(12, 73);
        this.m_lblBetween.Name = "m_lblBetween";
        this.m_lblBetween.Size = new System.Drawing.Size(52, 13);
        this.m_lblBetween.Text = "Between:";
        // 
        // m_numFrom
        // 
        this.m_numFrom.Location = new System.Drawing.Point(90, 70);
        this.m_numFrom.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.m_numFrom.Name = "m_numFrom";
        this.m_numFrom.Size = new System.Drawing.Size(100, 20);
        this.m_numFrom.TabIndex = 3;
        // 
        // m_numTo
        // 
        this.m_numTo.Location = new System.Drawing.Point(200, 70);
        this.m_numTo.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.m_numTo.Name = "m_numTo";
        this.m_numTo.Size = new System.Drawing.Size(100, 20);
        this.m_numTo.TabIndex = 4;
        // 
        // m_chkIgnoreCase
        // 
        this.m_chkIgnoreCase.AutoSize = true;
        this.m_chkIgnoreCase.Location = new System.Drawing.Point(90, 99);
        this.m_chkIgnoreCase.Name = "m_chkIgnoreCase";
        this.m_chkIgnoreCase.Size = new System.Drawing.Size(82, 17);
        this.m_chkIgnoreCase.TabIndex = 5;
        this.m_chkIgnoreCase.Text = "Ignore case";
        this.m_chkIgnoreCase.UseVisualStyleBackColor = true;
        // 
        // m_chkExtension
        // 
        this.m_chkExtension.AutoSize = true;
        this.m_chkExtension.Location = new System.Drawing.Point(200, 99);
        this.m_chkExtension.Name = "m_chkExtension";
        this.m_chkExtension.Size = new System.Drawing.Size(112, 17);
        this.m_chkExtension.TabIndex = 6;
        this.m_chkExtension.Text = "Include extension";
        this.m_chkExtension.UseVisualStyleBackColor = true;
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(305, 130);
        this.m_okBtn.Name = "m_okBtn";
        this.m_okBtn.Size = new System.Drawing.Size(75, 23);
        this.m_okBtn.TabIndex = 8;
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
        this.m_cancelBtn.TabIndex = 7;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.UseVisualStyleBackColor = true;
        // 
        // DeleteRuleDialog
        // 
        this.AcceptButton = this.m_okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_cancelBtn;
        this.ClientSize = new System.Drawing.Size(392, 165);
        this.Controls.Add(this.m_cancelBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_chkExtension);
        this.Controls.Add(this.m_chkIgnoreCase);
        this.Controls.Add(this.m_numTo);
        this.Controls.Add(this.m_numFrom);
        this.Controls.Add(this.m_lblBetween);
        this.Controls.Add(this.m_numStart);
        this.Controls.Add(this.m_cmbWhere);
        this.Controls.Add(this.m_txtTerms);
        this.Controls.Add(this.m_lblTerms);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "DeleteRuleDialog";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Delete";
        ((System.ComponentModel.ISupportInitialize)(this.m_numStart)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numFrom)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.m_numTo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
