using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// To add or edit an extension rule.
/// </summary>
public sealed class EditItemDialog : Form
{
    private IContainer components;
    private TextBox extensionTextBox;
    private Label extensionLabel;
    private CheckBox overwriteCheckBox;
    private Button okButton;
    private Button cancelButton;
    private AppHelpers.ItemGroup coSelection;
    private PrefixedLabel coExtension;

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
    public EditItemDialog(PrefixedLabel extension)
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);

        overwriteCheckBox.Checked = extension.GetOverwrite();
        extensionTextBox.Text = extension.GetExtension().TrimStart('.');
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
        extensionTextBox = new System.Windows.Forms.TextBox();
        extensionLabel = new System.Windows.Forms.Label();
        overwriteCheckBox = new CheckBox();
        okButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        // 
        // extensionTextBox
        // 
        extensionTextBox.Location = new System.Drawing.Point(114, 24);
        extensionTextBox.Name = fg.dc("dGFnSGFubGVyVGV4dEJveA==");
        extensionTextBox.Size = new System.Drawing.Size(233, 20);
        extensionTextBox.TabIndex = 0;
        extensionTextBox.TextChanged += new EventHandler(ExtensionTextBox_TextChanged);
        // 
        // extensionLabel
        // 
        extensionLabel.AutoSize = true;
        extensionLabel.Location = new System.Drawing.Point(31, 21);
        extensionLabel.Name = fg.dc("ZmlsZXNDb3VudExhYmVs");
        extensionLabel.Size = new System.Drawing.Size(77, 26);
        extensionLabel.TabIndex = 1;
        extensionLabel.Text = fg.dc("VGFnIEhhbmRsZXIg4oCTIE5hbWVcRmllbGQ=");
        // 
        // overwriteCheckBox
        // 
        overwriteCheckBox.AutoSize = true;
        overwriteCheckBox.Checked = true;
        overwriteCheckBox.CheckState = CheckState.Checked;
        overwriteCheckBox.Location = new System.Drawing.Point(114, 50);
        overwriteCheckBox.Name = fg.dc("Y29fc3ViZm9sZGVyc0NoZWNrQm94");
        overwriteCheckBox.Size = new System.Drawing.Size(158, 43);
        overwriteCheckBox.TabIndex = 1;
        overwriteCheckBox.Text = fg.dc("SW50ZXJwcmV0IG5lZ2F0aXZlIG51bWJlcnMgYXMgYmFzaWMgbmFtZXMgKDAsIDEsIC4uLik=");
        overwriteCheckBox.UseVisualStyleBackColor = true;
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
        Controls.Add(overwriteCheckBox);
        Controls.Add(extensionLabel);
        Controls.Add(extensionTextBox);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = fg.dc("QWRkVGFnQ29udGFpbmVyRm9ybQ==");
        StartPosition = FormStartPosition.CenterScreen;
        Text = fg.dc("QWRkIFRhZyBIYW5kbGVy");
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion

    /// <summary>
    /// Gets the selection.
    /// </summary>
    public AppHelpers.ItemGroup GetSelection()
    {
        return coSelection;
    }

    public void SetSelection(AppHelpers.ItemGroup selection)
    {
        coSelection = selection;
    }

    /// <summary>
    /// Gets the extension rule.
    /// </summary>
    public PrefixedLabel GetResult()
    {
        return coExtension;
    }



    private void OkButton_Click(object sender, EventArgs e)
    {
        if (!AppHelpers.ContainsBlockedTokensOrSeparator(extensionTextBox.Text) && extensionTextBox.Text.Length > 0)
        {
            PrefixedLabel extension = new PrefixedLabel(extensionTextBox.Text);
            extension.SetOverwrite(overwriteCheckBox.Checked);

            this.coExtension = extension;

            DialogResult = DialogResult.OK;
            Close();
        }
        else
        {
            AppHelpers.ShowError(fg.dc("SW52YWxpZCBUYWcga2V5IHN0cmluZy4="));
        }
    }

    private void ExtensionTextBox_TextChanged(object sender, EventArgs e)
    {
        AppHelpers.StripTokensAndSeparatorWithTooltip(extensionTextBox);
    }
} // EditItemDialog klass
