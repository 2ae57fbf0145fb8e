/*
 * Lets the user pick one of seven case modes and set an ignore-extension flag. The options
 * constructor copies an existing CaseSettings into the controls. On OK, the checked button and the
 * flag are read back into a new CaseSettings exposed through Result. Cancel leaves Result null.
 * Settings is only stored and handed back by this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed class CaseOptionsForm : Form
{
    /// <summary>
    /// Kept for callers through Settings; nothing in this form reads or changes it.
    /// </summary>
    private AppHelpers.ItemGroup   m_OptionResult   = null;
    /// <summary>
    /// Stays null until OK is clicked, so a caller that gets Cancel must not use Result.
    /// </summary>
    private CaseSettings m_CaseOptions = null;

    /// <summary>
    /// Keeps the designer defaults: lower case selected and ignore-extension checked.
    /// </summary>
    public CaseOptionsForm()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
    }

    public CaseOptionsForm( CaseSettings opt )
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
        // Appends to the designer title "Set Case", giving "Set CaseOptions".
        Text += "Options";

        m_chkIgnoreExt.Checked = opt.IgnoreFileExtention;
        
        // All seven radio buttons sit directly on the form, so they form one group and checking
        // one unchecks the others. If OptionType matches none of these branches, the designer's
        // lower-case selection stays.
        if (opt.OptionType == CaseSettings.CaseType.AllFirstLetterOfEveryWordUpperCase)
            m_allFirstLetterOfEveryWordUpperCase.Checked = true;
        else if (opt.OptionType == CaseSettings.CaseType.AllToLowerCase)
            m_allLowerCase.Checked = true;
        else if (opt.OptionType == CaseSettings.CaseType.AllToUpperCase)
            m_allUppercaseRadioButton.Checked = true;
        else if (opt.OptionType == CaseSettings.CaseType.AlternateCase)
            m_alternateCase.Checked = true;
        else if (opt.OptionType == CaseSettings.CaseType.FirstLetterUpperCase)
            m_firstLetterUpperCaseRadioBtn.Checked = true;
        else if (opt.OptionType == CaseSettings.CaseType.InvertCase)
            m_invertCase.Checked = true;
        else if (opt.OptionType == CaseSettings.CaseType.RandomCase)
            m_radomCase.Checked = true;
    }

    public AppHelpers.ItemGroup Settings
    {
        get { return m_OptionResult; }
        set { m_OptionResult = value; }
    }

    public CaseSettings Result
    {
        get { return m_CaseOptions; }
    }

    private void m_okBtn_Click(object sender, EventArgs e)
    {
        // Upper case is used only when no button is checked. The designer checks lower case at
        // start and the group keeps one button checked, so in practice one branch below maps the
        // checked button to its CaseType.
        CaseSettings.CaseType caseType = CaseSettings.CaseType.AllToUpperCase;
        if(m_allLowerCase.Checked)
            caseType = CaseSettings.CaseType.AllToLowerCase;
        else if(m_allUppercaseRadioButton.Checked)
            caseType = CaseSettings.CaseType.AllToUpperCase;
        else if(m_invertCase.Checked)
            caseType = CaseSettings.CaseType.InvertCase;
        else if(m_alternateCase.Checked)
            caseType = CaseSettings.CaseType.AlternateCase;
        else if(m_radomCase.Checked)
            caseType = CaseSettings.CaseType.RandomCase;
        else if(m_firstLetterUpperCaseRadioBtn.Checked)
            caseType = CaseSettings.CaseType.FirstLetterUpperCase;
        else if(m_allFirstLetterOfEveryWordUpperCase.Checked)
            caseType = CaseSettings.CaseType.AllFirstLetterOfEveryWordUpperCase;
        // Result is only ever built on this path, together with the extension flag.
        m_CaseOptions = new CaseSettings(caseType, m_chkIgnoreExt.Checked);

        // Setting DialogResult closes a modal dialog; Cancel needs no handler because m_cancelBtn
        // carries DialogResult.Cancel.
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

    private RadioButton m_allLowerCase;
    private RadioButton m_allUppercaseRadioButton;
    private RadioButton m_firstLetterUpperCaseRadioBtn;
    private RadioButton m_invertCase;
    private RadioButton m_allFirstLetterOfEveryWordUpperCase;
    private RadioButton m_alternateCase;
    private RadioButton m_radomCase;
    private CheckBox m_chkIgnoreExt;
    private Button m_okBtn;
    private Button m_cancelBtn;

    private void InitializeComponent() {
        this.m_allLowerCase = new System.Windows.Forms.RadioButton();
        this.m_allUppercaseRadioButton = new System.Windows.Forms.RadioButton();
        this.m_firstLetterUpperCaseRadioBtn = new System.Windows.Forms.RadioButton();
        this.m_invertCase = new System.Windows.Forms.RadioButton();
        this.m_allFirstLetterOfEveryWordUpperCase = new System.Windows.Forms.RadioButton();
        this.m_alternateCase = new System.Windows.Forms.RadioButton();
        this.m_radomCase = new System.Windows.Forms.RadioButton();
        this.m_chkIgnoreExt = new System.Windows.Forms.CheckBox();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_cancelBtn = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // m_allLowerCase
        // 
        this.m_allLowerCase.AutoSize = true;
        this.m_allLowerCase.Checked = true;
        this.m_allLowerCase.Location = new System.Drawing.Point(28, 21);
        this.m_allLowerCase.Name = "m_allLowerCase";
        this.m_allLowerCase.Size = new System.Drawing.Size(102, 17);
        this.m_allLowerCase.TabIndex = 0;
        this.m_allLowerCase.TabStop = true;
        this.m_allLowerCase.Text = "All to lower case";
        this.m_allLowerCase.UseVisualStyleBackColor = true;
        // 
        // m_allUppercaseRadioButton
        // 
        this.m_allUppercaseRadioButton.AutoSize = true;
        this.m_allUppercaseRadioButton.Location = new System.Drawing.Point(28, 44);
        this.m_allUppercaseRadioButton.Name = "m_allUppercaseRadioButton";
        this.m_allUppercaseRadioButton.Size = new System.Drawing.Size(104, 17);
        this.m_allUppercaseRadioButton.TabIndex = 1;
        this.m_allUppercaseRadioButton.Text = "All to upper case";
        this.m_allUppercaseRadioButton.UseVisualStyleBackColor = true;
        // 
        // m_firstLetterUpperCaseRadioBtn
        // 
        this.m_firstLetterUpperCaseRadioBtn.AutoSize = true;
        this.m_firstLetterUpperCaseRadioBtn.Location = new System.Drawing.Point(28, 136);
        this.m_firstLetterUpperCaseRadioBtn.Name = "m_firstLetterUpperCaseRadioBtn";
        this.m_firstLetterUpperCaseRadioBtn.Size = new System.Drawing.Size(126, 17);
        this.m_firstLetterUpperCaseRadioBtn.TabIndex = 5;
        this.m_firstLetterUpperCaseRadioBtn.Text = "First letter upper case";
        this.m_firstLetterUpperCaseRadioBtn.UseVisualStyleBackColor = true;
        // 
        // m_invertCase
        // 
        this.m_invertCase.AutoSize = true;
        this.m_invertCase.Location = new System.Drawing.Point(28, 67);
        this.m_invertCase.Name = "m_invertCase";
        this.m_invertCase.Size = new System.Drawing.Size(78, 17);
        this.m_invertCase.TabIndex = 2;
        this.m_invertCase.Text = "Invert case";
        this.m_invertCase.UseVisualStyleBackColor = true;
        // 
        // m_allFirstLetterOfEveryWordUpperCase
        // 
        this.m_allFirstLetterOfEveryWordUpperCase.AutoSize = true;
        this.m_allFirstLetterOfEveryWordUpperCase.Location = new System.Drawing.Point(28, 159);
        this.m_allFirstLetterOfEveryWordUpperCase.Name = "m_allFirstLetterOfEveryWordUpperCase";
        this.m_allFirstLetterOfEveryWordUpperCase.Size = new System.Drawing.Size(204, 17);
        this.m_allFirstLetterOfEveryWordUpperCase.TabIndex = 6;
        this.m_allFirstLetterOfEveryWordUpperCase.Text = "First letter of every word upper case";
        this.m_allFirstLetterOfEveryWordUpperCase.UseVisualStyleBackColor = true;
        // 
        // m_alternateCase
        // 
        this.m_alternateCase.AutoSize = true;
        this.m_alternateCase.Location = new System.Drawing.Point(28, 90);
        this.m_alternateCase.Name = "m_alternateCase";
        this.m_alternateCase.Size = new System.Drawing.Size(93, 17);
        this.m_alternateCase.TabIndex = 3;
        this.m_alternateCase.Text = "Alternate case";
        this.m_alternateCase.UseVisualStyleBackColor = true;
        // 
        // m_radomCase
        // 
        this.m_radomCase.AutoSize = true;
        this.m_radomCase.Location = new System.Drawing.Point(28, 113);
        this.m_radomCase.Name = "m_radomCase";
        this.m_radomCase.Size = new System.Drawing.Size(91, 17);
        this.m_radomCase.TabIndex = 4;
        this.m_radomCase.Text = "Random case";
        this.m_radomCase.UseVisualStyleBackColor = true;
        // 
        // m_chkIgnoreExt
        // 
        this.m_chkIgnoreExt.AutoSize = true;
        this.m_chkIgnoreExt.Checked = true;
        this.m_chkIgnoreExt.CheckState = System.Windows.Forms.CheckState.Checked;
        this.m_chkIgnoreExt.Location = new System.Drawing.Point(276, 12);
        this.m_chkIgnoreExt.Name = "m_chkIgnoreExt";
        this.m_chkIgnoreExt.Size = new System.Drawing.Size(104, 17);
        this.m_chkIgnoreExt.TabIndex = 7;
        this.m_chkIgnoreExt.Text = "Ignore extention";
        this.m_chkIgnoreExt.UseVisualStyleBackColor = true;
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(305, 201);
        this.m_okBtn.Name = "m_okBtn";
        this.m_okBtn.Size = new System.Drawing.Size(75, 23);
        this.m_okBtn.TabIndex = 9;
        this.m_okBtn.Text = "Ok";
        this.m_okBtn.UseVisualStyleBackColor = true;
        this.m_okBtn.Click += new System.EventHandler(this.m_okBtn_Click);
        // 
        // m_cancelBtn
        // 
        this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.m_cancelBtn.Location = new System.Drawing.Point(224, 201);
        this.m_cancelBtn.Name = "button1";
        this.m_cancelBtn.Size = new System.Drawing.Size(75, 23);
        this.m_cancelBtn.TabIndex = 8;
        this.m_cancelBtn.Text = "Cancel";
        this.m_cancelBtn.UseVisualStyleBackColor = true;
        // 
        // CaseOptionsForm
        // 
        this.AcceptButton = this.m_okBtn;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.m_cancelBtn;
        this.ClientSize = new System.Drawing.Size(392, 236);
        this.Controls.Add(this.m_cancelBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_chkIgnoreExt);
        this.Controls.Add(this.m_radomCase);
        this.Controls.Add(this.m_alternateCase);
        this.Controls.Add(this.m_allFirstLetterOfEveryWordUpperCase);
        this.Controls.Add(this.m_invertCase);
        this.Controls.Add(this.m_firstLetterUpperCaseRadioBtn);
        this.Controls.Add(this.m_allUppercaseRadioButton);
        this.Controls.Add(this.m_allLowerCase);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "SetCaseDlg";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Set Case";
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
