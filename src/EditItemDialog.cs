using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// To add a tag container.
/// </summary>
public sealed class EditItemDialog : Form
{
    private IContainer components;
    private TextBox tagHanlderTextBox;
    private Label label1;
    private CheckBox interpretNegativeNumbersAsIndecesCheckBox;
    private Button okButton;
    private Button cancelButton;
    private AppHelpers.ItemGroup coTagType;
    private PrefixedLabel coTagContainer;

    /// <summary>
    /// ctor.
    /// </summary>
    public EditItemDialog()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
    }

    /// <summary>
    /// ctor.
    /// </summary>
    public EditItemDialog(PrefixedLabel tagContainer)
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);

        interpretNegativeNumbersAsIndecesCheckBox.Checked = tagContainer.GetOverwrite();
        tagHanlderTextBox.Text = tagContainer.GetExtension().TrimStart('.');
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        tagHanlderTextBox = new System.Windows.Forms.TextBox();
        label1 = new System.Windows.Forms.Label();
        interpretNegativeNumbersAsIndecesCheckBox = new CheckBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        // 
        // tagHanlderTextBox
        // 
        tagHanlderTextBox.Location = new System.Drawing.Point(114, 24);
        tagHanlderTextBox.Name = fg.dc("dGFnSGFubGVyVGV4dEJveA==");
        tagHanlderTextBox.Size = new System.Drawing.Size(233, 20);
        tagHanlderTextBox.TabIndex = 0;
        tagHanlderTextBox.TextChanged += new EventHandler(TagHandlerTextBox_TextChanged);
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new System.Drawing.Point(31, 21);
        label1.Name = fg.dc("ZmlsZXNDb3VudExhYmVs");
        label1.Size = new System.Drawing.Size(77, 26);
        label1.TabIndex = 1;
        label1.Text = fg.dc("VGFnIEhhbmRsZXIg4oCTIE5hbWVcRmllbGQ=");
        // 
        // interpretNegativeNumbersAsIndecesCheckBox
        // 
        interpretNegativeNumbersAsIndecesCheckBox.AutoSize = true;
        interpretNegativeNumbersAsIndecesCheckBox.Checked = true;
        interpretNegativeNumbersAsIndecesCheckBox.CheckState = CheckState.Checked;
        interpretNegativeNumbersAsIndecesCheckBox.Location = new System.Drawing.Point(114, 50);
        interpretNegativeNumbersAsIndecesCheckBox.Name = fg.dc("Y29fc3ViZm9sZGVyc0NoZWNrQm94");
        interpretNegativeNumbersAsIndecesCheckBox.Size = new System.Drawing.Size(158, 43);
        interpretNegativeNumbersAsIndecesCheckBox.TabIndex = 1;
        interpretNegativeNumbersAsIndecesCheckBox.Text = fg.dc("SW50ZXJwcmV0IG5lZ2F0aXZlIG51bWJlcnMgYXMgYmFzaWMgbmFtZXMgKDAsIDEsIC4uLik=");
        interpretNegativeNumbersAsIndecesCheckBox.UseVisualStyleBackColor = true;
        // 
        // okButton
        // 
        okButton.Location = new System.Drawing.Point(305, 102);
        okButton.Name = fg.dc("YWRkQnV0dG9u");
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 3;
        okButton.Text = fg.dc("PT0mT0s=");
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);
        // 
        // cancelButton
        // 
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(224, 102);
        cancelButton.Name = fg.dc("b2tCdXR0b24=");
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 2;
        cancelButton.Text = fg.dc("QCZDYW5jZWw=");
        cancelButton.UseVisualStyleBackColor = true;
        // 
        // EditItemDialog
        // 
        AcceptButton = okButton;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(392, 137);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(interpretNegativeNumbersAsIndecesCheckBox);
        Controls.Add(label1);
        Controls.Add(tagHanlderTextBox);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = fg.dc("QWRkVGFnQ29udGFpbmVyRm9ybQ==");
        StartPosition = FormStartPosition.CenterScreen;
        Text = fg.dc("QWRkIFRhZyBIYW5kbGVy");
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion

    /// <summary>
    /// Gets the tag type.
    /// </summary>
    public AppHelpers.ItemGroup GetSelection()
    {
        return coTagType;
    }

    public void SetSelection(AppHelpers.ItemGroup tagType)
    {
        coTagType = tagType;
    }

    /// <summary>
    /// Gets the tag container.
    /// </summary>
    public PrefixedLabel GetResult()
    {
        return coTagContainer;
    }



    private void OkButton_Click(object sender, EventArgs e)
    {
        if (!AppHelpers.ContainsBlockedTokensOrSeparator(tagHanlderTextBox.Text) && tagHanlderTextBox.Text.Length > 0)
        {
            PrefixedLabel tagContainer = new PrefixedLabel(tagHanlderTextBox.Text);
            tagContainer.SetOverwrite(interpretNegativeNumbersAsIndecesCheckBox.Checked);

            this.coTagContainer = tagContainer;

            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            AppHelpers.ShowError(fg.dc("SW52YWxpZCBUYWcga2V5IHN0cmluZy4="));
        }
    }

    private void TagHandlerTextBox_TextChanged(object sender, EventArgs e)
    {
        AppHelpers.StripTokensAndSeparatorWithTooltip(tagHanlderTextBox);
    }
} // EditItemDialog klass
