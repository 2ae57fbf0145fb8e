using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// To load a saved list.
/// </summary>
public sealed class LoadDialog : Form
{
    private IContainer components;
    private CheckBox coSubfoldersCheckBox;
    private Button okButton;
    private Button addButton;
    private Button cancelButton;
    private Label filesCountLabel;
    private object[] coStoredObjs;
    private bool coIncludeSubFolders = true;

    /// <summary>
    /// ctor.
    /// </summary>
    public LoadDialog()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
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
        coSubfoldersCheckBox = new System.Windows.Forms.CheckBox();
        okButton = new Button();
        addButton = new Button();
        cancelButton = new Button();
        filesCountLabel = new Label();
        SuspendLayout();
        // 
        // coSubfoldersCheckBox
        // 
        coSubfoldersCheckBox.AutoSize = true;
        coSubfoldersCheckBox.Checked = true;
        coSubfoldersCheckBox.CheckState = CheckState.Checked;
        coSubfoldersCheckBox.Location = new System.Drawing.Point(12, 77);
        coSubfoldersCheckBox.Name = fg.dc("Y29fc3ViZm9sZGVyc0NoZWNrQm94");
        coSubfoldersCheckBox.Size = new System.Drawing.Size(135, 17);
        coSubfoldersCheckBox.TabIndex = 0;
        coSubfoldersCheckBox.Text = fg.dc("SW5jbHVkZSBTdWJmb2xkZXJzIChhZGRGaWxlcyk=");
        coSubfoldersCheckBox.UseVisualStyleBackColor = true;
        coSubfoldersCheckBox.CheckedChanged += new EventHandler(SubfoldersCheckBox_CheckedChanged);
        // 
        // addButton
        // 
        addButton.Location = new System.Drawing.Point(268, 8);
        addButton.Name = fg.dc("YWRkQnV0dG9u");
        addButton.Size = new System.Drawing.Size(75, 23);
        addButton.TabIndex = 2;
        addButton.Text = fg.dc("JkFkZCBGaWxlcy4uLg==");
        addButton.UseVisualStyleBackColor = true;
        addButton.Click += new EventHandler(AddButton_Click);
        // 
        // okButton
        // 
        okButton.Location = new System.Drawing.Point(268, 73);
        okButton.Name = fg.dc("b2tCdXR0b24=");
        okButton.Size = new System.Drawing.Size(75, 23);
        okButton.TabIndex = 3;
        okButton.Text = fg.dc("PT0mT0s=");
        okButton.UseVisualStyleBackColor = true;
        okButton.Click += new EventHandler(OkButton_Click);
        // 
        // cancelButton
        // 
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new System.Drawing.Point(187, 73);
        cancelButton.Name = fg.dc("Y2FuY2VsQnV0dG9u");
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.TabIndex = 3;
        cancelButton.Text = fg.dc("QCZDYW5jZWw=");
        cancelButton.UseVisualStyleBackColor = true;
        // 
        // filesCountLabel
        // 
        filesCountLabel.AutoSize = true;
        filesCountLabel.Location = new System.Drawing.Point(9, 13);
        filesCountLabel.Name = fg.dc("ZmlsZXNDb3VudExhYmVs");
        filesCountLabel.Size = new System.Drawing.Size(79, 13);
        filesCountLabel.TabIndex = 4;
        filesCountLabel.Text = fg.dc("TnVtYmVyIG9mIGZpbGVzIGFkZGVkLg==");
        // 
        // LoadDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new System.Drawing.Size(355, 108);
        Controls.Add(filesCountLabel);
        Controls.Add(cancelButton);
        Controls.Add(okButton);
        Controls.Add(addButton);
        Controls.Add(coSubfoldersCheckBox);
        FormBorderStyle = FormBorderStyle.FixedToolWindow;
        Name = fg.dc("QWRkRmlsZXNGb3Jt");
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = fg.dc("QWRkIEZpbGVzIC8gRm9sZGVycw==");
        ResumeLayout(false);
        PerformLayout();

    }

    #endregion

    /// <summary>
    /// Gets the object array.
    /// </summary>
    public object[] GetLoadedItems()
    {
        return coStoredObjs;
    }

    public bool GetIncludeSubFolders()
    {
        return coIncludeSubFolders;
    }


    private void SubfoldersCheckBox_CheckedChanged(object sender, EventArgs e)
    {
        coIncludeSubFolders = coSubfoldersCheckBox.Checked;
    }

    private void AddButton_Click(object sender, EventArgs e)
    {
        coStoredObjs = StateFiles.LoadSnapshot();

        if (coStoredObjs != null)
        {
            filesCountLabel.Text = fg.dc("TnVtYmVyIG9mIGZpbGVzIGFkZGVkLg==") + coStoredObjs.Length;
        }
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Close();
    }

} // LoadDialog klass
