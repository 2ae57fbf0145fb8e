sealed partial class UpdateDownloadForm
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
        this.lblDownload = new System.Windows.Forms.Label();
        this.progBar = new System.Windows.Forms.ProgressBar();
        this.btnCancel = new System.Windows.Forms.Button();
        this.lblResult = new System.Windows.Forms.Label();
        this.pnlLink = new System.Windows.Forms.Panel();
        this.lnklblUrl = new System.Windows.Forms.LinkLabel();
        this.lblVisitSite = new System.Windows.Forms.Label();
        this.pnlLink.SuspendLayout();
        this.SuspendLayout();
        // 
        // lblDownload
        // 
        this.lblDownload.AutoSize = true;
        this.lblDownload.Location = new System.Drawing.Point(12, 9);
        this.lblDownload.Name = "lblDownload";
        this.lblDownload.Size = new System.Drawing.Size(197, 13);
        this.lblDownload.TabIndex = 0;
        this.lblDownload.Text = "We are checking for a newer version...";
        // 
        // progBar
        // 
        this.progBar.Location = new System.Drawing.Point(12, 59);
        this.progBar.Name = "progBar";
        this.progBar.Size = new System.Drawing.Size(427, 15);
        this.progBar.TabIndex = 1;
        // 
        // btnCancel
        // 
        this.btnCancel.Location = new System.Drawing.Point(188, 80);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 23);
        this.btnCancel.TabIndex = 2;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // lblResult
        // 
        this.lblResult.AutoSize = true;
        this.lblResult.Location = new System.Drawing.Point(12, 34);
        this.lblResult.Name = "lblResult";
        this.lblResult.Size = new System.Drawing.Size(0, 13);
        this.lblResult.TabIndex = 0;
        // 
        // pnlLink
        // 
        this.pnlLink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlLink.Controls.Add(this.lnklblUrl);
        this.pnlLink.Controls.Add(this.lblVisitSite);
        this.pnlLink.Location = new System.Drawing.Point(9, 109);
        this.pnlLink.Name = "pnlLink";
        this.pnlLink.Size = new System.Drawing.Size(430, 34);
        this.pnlLink.TabIndex = 3;
        // 
        // linkLabel2
        // 
        this.lnklblUrl.AutoSize = true;
        this.lnklblUrl.Location = new System.Drawing.Point(120, 16);
        this.lnklblUrl.Name = "linkLabel2";
        this.lnklblUrl.Size = new System.Drawing.Size(189, 13);
        this.lnklblUrl.TabIndex = 1;
        this.lnklblUrl.TabStop = true;
        this.lnklblUrl.Text = "http://downloads.example/downloads";
        this.lnklblUrl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblUrl_LinkClicked);
        // 
        // lblVisitSite
        // 
        this.lblVisitSite.AutoSize = true;
        this.lblVisitSite.Location = new System.Drawing.Point(62, 0);
        this.lblVisitSite.Name = "linkLabel1";
        this.lblVisitSite.Size = new System.Drawing.Size(304, 13);
        this.lblVisitSite.TabIndex = 0;
        this.lblVisitSite.Text = "Visit our site:still this afternoon or tonight the latest version will be online";
        // 
        // NewVersion
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(451, 155);
        this.Controls.Add(this.pnlLink);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.progBar);
        this.Controls.Add(this.lblResult);
        this.Controls.Add(this.lblDownload);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.Name = "NewVersion";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "New version";
        this.Load += new System.EventHandler(this.NewVersion_Load);
        this.pnlLink.ResumeLayout(false);
        this.pnlLink.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label lblDownload;
    private System.Windows.Forms.ProgressBar progBar;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Label lblResult;
    private System.Windows.Forms.Panel pnlLink;
    private System.Windows.Forms.Label lblVisitSite;
    private System.Windows.Forms.LinkLabel lnklblUrl;
}
