sealed partial class SettingsForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        this.chkAutoExit = new System.Windows.Forms.CheckBox();
        this.btnApply = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.lbFileMetadataPanel = new System.Windows.Forms.Label();
        this.cmbbxOpenFileMetadataPanel = new System.Windows.Forms.ComboBox();
        this.lblPostionForFileMetadataPace = new System.Windows.Forms.Label();
        this.chkAutoSelect = new System.Windows.Forms.CheckBox();
        this.chkFormMenuAndToolbar = new System.Windows.Forms.CheckBox();
        this.SuspendLayout();
        // 
        // chkAutoExit
        // 
        this.chkAutoExit.AutoSize = true;
        this.chkAutoExit.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
        this.chkAutoExit.Location = new System.Drawing.Point(12, 46);
        this.chkAutoExit.Name = "chkAutoExit";
        this.chkAutoExit.Size = new System.Drawing.Size(155, 17);
        this.chkAutoExit.TabIndex = 0;
        this.chkAutoExit.Text = "Exit automatic";
        this.chkAutoExit.UseVisualStyleBackColor = true;
        // 
        // btnApply
        // 
        this.btnApply.Location = new System.Drawing.Point(277, 173);
        this.btnApply.Name = "btnApply";
        this.btnApply.Size = new System.Drawing.Size(75, 23);
        this.btnApply.TabIndex = 1;
        this.btnApply.Text = "OK";
        this.btnApply.UseVisualStyleBackColor = true;
        this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
        // 
        // btnClose
        // 
        this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnClose.Location = new System.Drawing.Point(196, 173);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(75, 23);
        this.btnClose.TabIndex = 1;
        this.btnClose.Text = "Cancel";
        this.btnClose.UseVisualStyleBackColor = true;
        // 
        // lbFileMetadataPanel
        // 
        this.lbFileMetadataPanel.AutoSize = true;
        this.lbFileMetadataPanel.Location = new System.Drawing.Point(9, 114);
        this.lbFileMetadataPanel.Name = "lbFileMetadataPanel";
        this.lbFileMetadataPanel.Size = new System.Drawing.Size(113, 13);
        this.lbFileMetadataPanel.TabIndex = 2;
        this.lbFileMetadataPanel.Text = "Show the panel file:";
        // 
        // cmbbxOpenFileMetadataPanel
        // 
        this.cmbbxOpenFileMetadataPanel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbbxOpenFileMetadataPanel.FormattingEnabled = true;
        this.cmbbxOpenFileMetadataPanel.Items.AddRange(new object[] {
        "AtEnd",
        "AtStart",
        "AtSpecificPosition"});
        this.cmbbxOpenFileMetadataPanel.Location = new System.Drawing.Point(128, 111);
        this.cmbbxOpenFileMetadataPanel.Name = "cmbbxOpenFileMetadataPanel";
        this.cmbbxOpenFileMetadataPanel.Size = new System.Drawing.Size(121, 21);
        this.cmbbxOpenFileMetadataPanel.TabIndex = 3;
        // 
        // lblPostionForFileMetadataPace
        // 
        this.lblPostionForFileMetadataPace.AutoSize = true;
        this.lblPostionForFileMetadataPace.Location = new System.Drawing.Point(9, 135);
        this.lblPostionForFileMetadataPace.Name = "lblPostionForFileMetadataPace";
        this.lblPostionForFileMetadataPace.Size = new System.Drawing.Size(120, 13);
        this.lblPostionForFileMetadataPace.TabIndex = 4;
        this.lblPostionForFileMetadataPace.Text = "Specific Position is: 0,0";
        this.lblPostionForFileMetadataPace.Visible = false;
        // 
        // chkAutoSelect
        // 
        this.chkAutoSelect.AutoSize = true;
        this.chkAutoSelect.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
        this.chkAutoSelect.Location = new System.Drawing.Point(12, 78);
        this.chkAutoSelect.Name = "chkAutoSelect";
        this.chkAutoSelect.Size = new System.Drawing.Size(244, 17);
        this.chkAutoSelect.TabIndex = 5;
        this.chkAutoSelect.Text = "Automatically select fields that match search criteria";
        this.chkAutoSelect.UseVisualStyleBackColor = true;
        // 
        // chkFormMenuAndToolbar
        // 
        this.chkFormMenuAndToolbar.AutoSize = true;
        this.chkFormMenuAndToolbar.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
        this.chkFormMenuAndToolbar.Location = new System.Drawing.Point(12, 14);
        this.chkFormMenuAndToolbar.Name = "chkFormMenuAndToolbar";
        this.chkFormMenuAndToolbar.Size = new System.Drawing.Size(258, 17);
        this.chkFormMenuAndToolbar.TabIndex = 0;
        this.chkFormMenuAndToolbar.Text = "Use a classic Menu strip and standard Toolbar";
        this.chkFormMenuAndToolbar.UseVisualStyleBackColor = true;
        // 
        // Options
        // 
        this.AcceptButton = this.btnApply;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnClose;
        this.ClientSize = new System.Drawing.Size(364, 208);
        this.Controls.Add(this.chkAutoSelect);
        this.Controls.Add(this.lblPostionForFileMetadataPace);
        this.Controls.Add(this.cmbbxOpenFileMetadataPanel);
        this.Controls.Add(this.lbFileMetadataPanel);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.btnApply);
        this.Controls.Add(this.chkFormMenuAndToolbar);
        this.Controls.Add(this.chkAutoExit);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "Options";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Options";
        this.Load += new System.EventHandler(this.Options_Load);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.CheckBox chkAutoExit;
    private System.Windows.Forms.Button btnApply;
    private System.Windows.Forms.Button btnClose;
    private System.Windows.Forms.Label lbFileMetadataPanel;
    private System.Windows.Forms.ComboBox cmbbxOpenFileMetadataPanel;
    private System.Windows.Forms.Label lblPostionForFileMetadataPace;
    private System.Windows.Forms.CheckBox chkAutoSelect;
    private System.Windows.Forms.CheckBox chkFormMenuAndToolbar;
}
