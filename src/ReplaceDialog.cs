using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Interface for the Find and Replace feature
/// </summary>
public sealed class ReplaceDialog : Form
{
    #region Variables
    /// <summary>
    /// Options group assigned to this window
    /// </summary>
    AppHelpers.ItemGroup options;

    /// <summary>
    /// Container for the components of this window
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Label that shows "Find what:" text
    /// </summary>
    private Label lblFindWhat;

    /// <summary>
    /// Textbox in which the text to find is inserted
    /// </summary>
    private TextBox txtFind;

    /// <summary>
    /// Textbox in which the text that will replace founded strings
    /// </summary>
    private TextBox txtReplace;

    /// <summary>
    /// Label that shows "Replace with:" text
    /// </summary>
    private Label lblReplaceWith;

    /// <summary>
    /// Button that appends the separator to the Find textbox
    /// </summary>
    private Button btnHelp;

    /// <summary>
    /// Option inside the "How to replace" group, used to chose the "All Occurences" option
    /// </summary>
    private RadioButton radAll;

    /// <summary>
    /// Option inside the "How to replace" group, used to chose the "First" option
    /// </summary>
    private RadioButton radFirst;

    /// <summary>
    /// Option inside the "How to replace" group, used to chose the "Last" option
    /// </summary>
    private RadioButton radLast;

    /// <summary>
    /// Option inside the "How to replace" group, used to chose the "Nth" option
    /// </summary>
    private RadioButton radNth;

    /// <summary>
    /// Textbox in which the number for the "Nth" occurence option if inserted
    /// </summary>
    private NumericUpDown txtNth;

    /// <summary>
    /// Button that save the settings made for the Find and Replace feature
    /// </summary>
    private Button btnOk;

    /// <summary>
    /// Button that cancel what the user did and close this feature
    /// </summary>
    private Button btnCancel;

    /// <summary>
    /// Option that check if the Find and Replace will be case sensitive [ON]
    /// </summary>
    private CheckBox chkMatchCase;

    /// <summary>
    /// Option that check if the settings made to replace extensions will be use for other files with other extensions too
    /// </summary>
    private CheckBox chkExtension;

    /// <summary>
    /// Button used to show the template picker
    /// </summary>
    private Button btnExpression;

    /// <summary>
    /// Settings chosen by the user when Ok was pressed
    /// </summary>
    ReplaceOptions settings;
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the options group assigned to this window.
    /// </summary>
    public AppHelpers.ItemGroup Options
    {
        get { return options; }
        set { options = value; }
    }
    #endregion

    #region Constructors
    /// <summary>
    /// Main constructor of this class, generates a new replace window
    /// </summary>
    public ReplaceDialog()
    {
        InitializeComponent();

        WindowPositioner.ApplyPosition(this);
    }

    /// <summary>
    /// Construct a new replace window with parameters given by
    /// settings variable
    /// </summary>
    /// <param name="settings">ReplaceOptions class with parameters
    /// to show in this window</param>
    public ReplaceDialog(ReplaceOptions settings)
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);

        // Sets settings given within interface
        chkExtension.Checked = settings.ReplaceExtensions;
        chkMatchCase.Checked = settings.CaseSensitive;
        txtReplace.Text = settings.Replace;

        // Get find strings and sets the string used
        // by the textbox
        string findStrings = string.Empty;
        // Each find string is followed by the separator, so an empty Find list leaves the textbox
        // empty; the trailing separator is removed below.
        foreach (string str in settings.Find)
        {
            findStrings += str + FileSystemNameDialog.findSeparator;
        }

        // The trim assumes the separator is a single '|' character; trailing '|' characters that
        // belong to the last find string are removed too.
        findStrings = findStrings.TrimEnd('|');
        txtFind.Text = findStrings;

        // Sets the selected radio box used
        if (settings.ReplaceType == ReplaceOptions.HowToReplace.AllOccurrences) radAll.Checked = true;
        else if (settings.ReplaceType == ReplaceOptions.HowToReplace.First) radFirst.Checked = true;
        else if (settings.ReplaceType == ReplaceOptions.HowToReplace.Last) radLast.Checked = true;
        else if (settings.ReplaceType == ReplaceOptions.HowToReplace.RandomOccourrence)
        {
            radNth.Checked = true;
            // The NumericUpDown only accepts 1 to 9999; a stored value outside that range makes
            // setting Value throw ArgumentOutOfRangeException.
            txtNth.Value = settings.RandomOccourrenceNth;
        }
    }
    #endregion

    #region Events
    /// <summary>
    /// Appends the separator to the Find textbox
    /// </summary>
    void btnHelp_Click(object sender, EventArgs e)
    {
        AppHelpers.AppendSeparator(txtFind);
    }

    /// <summary>
    /// Focuses the Find textbox when the form is shown
    /// </summary>
    void ReplaceDialog_Shown(object sender, EventArgs e)
    {
        txtFind.Focus();
    }

    /// <summary>
    /// Gets the settings the user has chosen
    /// </summary>
    public ReplaceOptions GetResult()
    {
        return settings;
    }

    /// <summary>
    /// When the user press Ok button this method check if all
    /// settings were inserted in the correct way
    /// </summary>
    void btnOk_Click(object sender, EventArgs e)
    {
        // On invalid input the dialog stays open, and DialogResult keeps its default value.
        if (DataIsValid())
        {
            // A local with the same name hides the field; the field is only assigned after every
            // option has been copied.
            ReplaceOptions settings = new ReplaceOptions(txtFind.Text, txtReplace.Text);
            settings.CaseSensitive = chkMatchCase.Checked;
            settings.ReplaceExtensions = chkExtension.Checked;

            if (radAll.Checked)
            {
                settings.ReplaceType = ReplaceOptions.HowToReplace.AllOccurrences;
            }
            else if (radFirst.Checked)
            {
                settings.ReplaceType = ReplaceOptions.HowToReplace.First;
            }
            else if (radLast.Checked)
            {
                settings.ReplaceType = ReplaceOptions.HowToReplace.Last;
            }
            else if (radNth.Checked)
            {
                settings.ReplaceType = ReplaceOptions.HowToReplace.RandomOccourrence;
                // The decimal from the NumericUpDown is cast to int; the control's range of 1 to
                // 9999 always fits.
                settings.RandomOccourrenceNth = (int)txtNth.Value;
            }

            // GetResult returns null unless Ok was pressed with valid data, for example after
            // Cancel.
            this.settings = settings;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        else
        {
            AppHelpers.ShowError(Loc.Instance.GetString("Err_MissInfo"));
        }
    }

    /// <summary>
    /// Check if the inserted data is valid
    /// </summary>
    /// <returns>True if data is valid, False otherwise</returns>
    bool DataIsValid()
    {
        // The Find text may contain the separator, because it holds several search strings; the
        // Replace text may not, because it is a single string.
        if (AppHelpers.ContainsBlockedTokens(txtFind.Text) ||
            AppHelpers.ContainsBlockedTokensOrSeparator(txtReplace.Text) ||
            txtFind.Text.Length == 0 || txtReplace.Text.Length == 0)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Handler for the Nth button CheckedChanged event
    /// </summary>
    private void radNth_CheckedChanged(object sender, EventArgs e)
    {
        // The Nth textbox starts disabled in the designer and is enabled only while the Nth option
        // is checked.
        AppHelpers.SetControlsEnabled(new Control[] { txtNth }, this.radNth.Checked);
    }

    /// <summary>
    /// Removes blocked tokens from the Find TextBox when its text changes
    /// </summary>
    private void txtFind_TextChanged(object sender, EventArgs e)
    {
        AppHelpers.StripTokensWithTooltip(this.txtFind);
    }

    /// <summary>
    /// Removes blocked tokens and separators from the Replace TextBox when its text changes
    /// </summary>
    private void txtReplace_TextChanged(object sender, EventArgs e)
    {
        AppHelpers.StripTokensAndSeparatorWithTooltip(this.txtReplace);
    }

    /// <summary>
    /// Shows the template picker and adds the chosen
    /// template to the Replace TextBox
    /// </summary>
    private void btnExpression_Click(object sender, EventArgs e)
    {
        TemplatePickerForm dialog = new TemplatePickerForm();
        dialog.ShowDialog(this);

        if (dialog.DialogResult == DialogResult.OK)
        {
            // The insertion point is read before the text is changed, because assigning Text
            // resets the caret.
            int start = this.txtReplace.SelectionStart;

            this.txtReplace.Text = this.txtReplace.Text.Insert(start, dialog.GetSelectedPreset());

            this.txtReplace.Focus();

            this.txtReplace.SelectionLength = 0;
            // The caret goes to the end of the inserted template, for example start 3 plus a
            // template of length 5 gives 8.
            this.txtReplace.SelectionStart = start + dialog.GetSelectedPreset().Length;
        }
        dialog.Dispose();
    }
    #endregion

    #region Methods
    /// <summary>
    /// Releases the unmanaged resources used by
    /// the ReplaceDialog and optionally releases the managed 
    /// resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Used to initialize the interface components
    /// </summary>
    private void InitializeComponent()
    {
        this.lblFindWhat = new System.Windows.Forms.Label();
        this.txtFind = new System.Windows.Forms.TextBox();
        this.txtReplace = new System.Windows.Forms.TextBox();
        this.lblReplaceWith = new System.Windows.Forms.Label();
        this.btnHelp = new System.Windows.Forms.Button();
        this.radAll = new System.Windows.Forms.RadioButton();
        this.radFirst = new System.Windows.Forms.RadioButton();
        this.radLast = new System.Windows.Forms.RadioButton();
        this.radNth = new System.Windows.Forms.RadioButton();
        this.txtNth = new System.Windows.Forms.NumericUpDown();
        this.btnOk = new System.Windows.Forms.Button();
        this.btnCancel = new System.Windows.Forms.Button();
        this.chkMatchCase = new System.Windows.Forms.CheckBox();
        this.chkExtension = new System.Windows.Forms.CheckBox();
        this.btnExpression = new System.Windows.Forms.Button();
        ((System.ComponentModel.ISupportInitialize)(this.txtNth)).BeginInit();
        this.SuspendLayout();
        // 
        // lblFindWhat
        // 
        this.lblFindWhat.AutoSize = true;
        this.lblFindWhat.Location = new System.Drawing.Point(71, 26);
        this.lblFindWhat.Name = "lblFindWhat";
        this.lblFindWhat.Size = new System.Drawing.Size(27, 13);
        this.lblFindWhat.TabIndex = 0;
        this.lblFindWhat.Text = "Find:";
        // 
        // txtFind
        // 
        this.txtFind.Location = new System.Drawing.Point(104, 23);
        this.txtFind.Name = "txtFind";
        this.txtFind.Size = new System.Drawing.Size(228, 20);
        this.txtFind.TabIndex = 0;
        this.txtFind.TextChanged += new System.EventHandler(this.txtFind_TextChanged);
        // 
        // txtReplace
        // 
        this.txtReplace.Location = new System.Drawing.Point(104, 49);
        this.txtReplace.Name = "txtReplace";
        this.txtReplace.Size = new System.Drawing.Size(228, 20);
        this.txtReplace.TabIndex = 2;
        this.txtReplace.TextChanged += new System.EventHandler(this.txtReplace_TextChanged);
        // 
        // lblReplaceWith
        // 
        this.lblReplaceWith.AutoSize = true;
        this.lblReplaceWith.Location = new System.Drawing.Point(13, 52);
        this.lblReplaceWith.Name = "lblReplaceWith";
        this.lblReplaceWith.Size = new System.Drawing.Size(85, 13);
        this.lblReplaceWith.TabIndex = 0;
        this.lblReplaceWith.Text = "Replace with:";
        // 
        // btnHelp
        // 
        this.btnHelp.Location = new System.Drawing.Point(338, 21);
        this.btnHelp.Name = "btnHelp";
        this.btnHelp.Size = new System.Drawing.Size(40, 23);
        this.btnHelp.TabIndex = 1;
        this.btnHelp.Text = "Help";
        this.btnHelp.UseVisualStyleBackColor = true;
        this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
        // 
        // radAll
        // 
        this.radAll.AutoSize = true;
        this.radAll.Checked = true;
        this.radAll.Location = new System.Drawing.Point(104, 91);
        this.radAll.Name = "radAll";
        this.radAll.Size = new System.Drawing.Size(98, 17);
        this.radAll.TabIndex = 3;
        this.radAll.TabStop = true;
        this.radAll.Text = "All Occurrences";
        this.radAll.UseVisualStyleBackColor = true;
        // 
        // radFirst
        // 
        this.radFirst.AutoSize = true;
        this.radFirst.Location = new System.Drawing.Point(104, 114);
        this.radFirst.Name = "radFirst";
        this.radFirst.Size = new System.Drawing.Size(63, 17);
        this.radFirst.TabIndex = 4;
        this.radFirst.Text = "First";
        this.radFirst.UseVisualStyleBackColor = true;
        // 
        // radLast
        // 
        this.radLast.AutoSize = true;
        this.radLast.Location = new System.Drawing.Point(104, 137);
        this.radLast.Name = "radLast";
        this.radLast.Size = new System.Drawing.Size(63, 17);
        this.radLast.TabIndex = 5;
        this.radLast.Text = "Last";
        this.radLast.UseVisualStyleBackColor = true;
        // 
        // radNth
        // 
        this.radNth.AutoSize = true;
        this.radNth.Location = new System.Drawing.Point(104, 160);
        this.radNth.Name = "radNth";
        this.radNth.Size = new System.Drawing.Size(186, 17);
        this.radNth.TabIndex = 6;
        this.radNth.Text = "Random occurrence - Nth time";
        this.radNth.UseVisualStyleBackColor = true;
        this.radNth.CheckedChanged += new System.EventHandler(this.radNth_CheckedChanged);
        // 
        // txtNth
        // 
        this.txtNth.Enabled = false;
        this.txtNth.Location = new System.Drawing.Point(296, 160);
        this.txtNth.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
        this.txtNth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
        this.txtNth.Name = "txtNth";
        this.txtNth.Size = new System.Drawing.Size(50, 20);
        this.txtNth.TabIndex = 7;
        this.txtNth.Value = new decimal(new int[] { 1, 0, 0, 0 });
        // 
        // btnOk
        // 
        this.btnOk.Location = new System.Drawing.Point(305, 206);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 23);
        this.btnOk.TabIndex = 11;
        this.btnOk.Text = "Ok";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(224, 206);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 10;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        // 
        // chkMatchCase
        // 
        this.chkMatchCase.AutoSize = true;
        this.chkMatchCase.Checked = true;
        this.chkMatchCase.CheckState = System.Windows.Forms.CheckState.Checked;
        this.chkMatchCase.Location = new System.Drawing.Point(12, 212);
        this.chkMatchCase.Name = "chkMatchCase";
        this.chkMatchCase.Size = new System.Drawing.Size(104, 17);
        this.chkMatchCase.TabIndex = 9;
        this.chkMatchCase.Text = "Case Sensitive search";
        this.chkMatchCase.UseVisualStyleBackColor = true;
        // 
        // chkExtension
        // 
        this.chkExtension.AutoSize = true;
        this.chkExtension.Location = new System.Drawing.Point(12, 189);
        this.chkExtension.Name = "chkExtension";
        this.chkExtension.Size = new System.Drawing.Size(94, 17);
        this.chkExtension.TabIndex = 8;
        this.chkExtension.Text = "Apply to files with other extension";
        this.chkExtension.UseVisualStyleBackColor = true;
        // 
        // btnExpression
        // 
        this.btnExpression.Location = new System.Drawing.Point(338, 47);
        this.btnExpression.Name = "btnExpression";
        this.btnExpression.Size = new System.Drawing.Size(48, 23);
        this.btnExpression.TabIndex = 16;
        this.btnExpression.Text = "...";
        this.btnExpression.UseVisualStyleBackColor = true;
        this.btnExpression.Click += new System.EventHandler(this.btnExpression_Click);
        // 
        // ReplaceDialog
        // 
        this.AcceptButton = this.btnOk;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(392, 241);
        this.Controls.Add(this.btnExpression);
        this.Controls.Add(this.chkExtension);
        this.Controls.Add(this.chkMatchCase);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.txtNth);
        this.Controls.Add(this.radNth);
        this.Controls.Add(this.radLast);
        this.Controls.Add(this.radFirst);
        this.Controls.Add(this.radAll);
        this.Controls.Add(this.btnHelp);
        this.Controls.Add(this.txtReplace);
        this.Controls.Add(this.txtFind);
        this.Controls.Add(this.lblReplaceWith);
        this.Controls.Add(this.lblFindWhat);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "Optimized_ReplaceSettings";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Find and Replace";
        this.Shown += new System.EventHandler(this.ReplaceDialog_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.txtNth)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
    #endregion
}
