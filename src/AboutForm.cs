/*
 * Shows the about dialog. On load it points each of the three link labels at its target address
 * and appends an assembly version to the version label. Each link click then launches its target
 * on a worker thread. The OK button only closes the form. The Export button closes this form, runs
 * the export dialog modally and then disposes it. Window placement is handed to WindowPositioner
 * once the designer layout has been built.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal sealed class AboutForm : Form
{
    public AboutForm()
    {
        InitializeComponent();
        // This title replaces the "AboutForm" text that InitializeComponent assigns.
        this.Text = "About";
        WindowPositioner.ApplyPosition(this);
    }

    private void OkButton_Click(object sender, EventArgs e)
    {
        Close();
    }

    private void ExportButton_Click(object sender, EventArgs e)
    {
        Close();
        // The export dialog runs modally inside this handler and is disposed when ShowDialog
        // returns, because ShowDialog does not dispose the form itself.
        ExportForm exportForm = new ExportForm();
        exportForm.ShowDialog();
        exportForm.Dispose();
    }

    private void AboutForm_Load(object sender, EventArgs e)
    {
        // A LinkLabel starts with one default link over its whole text. Each pair of lines swaps
        // that link for one over the same span whose LinkData holds the address the click handlers
        // open.
        m_homePageLink.Links.Remove(m_homePageLink.Links[0]);
        m_homePageLink.Links.Add(0, m_homePageLink.Text.Length, "https://www.renamer.example/");
        m_contactLink.Links.Remove(m_contactLink.Links[0]);
        m_contactLink.Links.Add(0, m_contactLink.Text.Length, "https://www.renamer.example/contact");
        m_forumLink.Links.Remove(m_forumLink.Links[0]);
        m_forumLink.Links.Add(0, m_forumLink.Text.Length, "https://forum.renamer.example/");
        // Loads an assembly file from the startup folder and appends its version, so the label
        // reads "Version: " followed by it. LoadFile throws if that file is absent.
        m_versionLabel.Text += System.Reflection.Assembly.LoadFile(Application.StartupPath + "\\" + "PelnoRo.exe").GetName().Version;
    }

    private void HomePageLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // OpenLink runs on its own thread, so the UI thread does not wait for the process to
        // launch.
        Thread thread = new Thread(new ParameterizedThreadStart(OpenLink));
        thread.Start(e.Link.LinkData.ToString());
        ReportSender.StartErrorReport();
    }

    private void OpenLink(object link)
    {
        // The link text is passed to Process.Start as the file name to start.
        ProcessStartInfo startInfo = new ProcessStartInfo(link.ToString());
        Process.Start(startInfo);
    }

    private void ContactLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Thread thread = new Thread(new ParameterizedThreadStart(OpenLink));
        thread.Start(e.Link.LinkData.ToString());
    }

    private void ForumLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Thread thread = new Thread(new ParameterizedThreadStart(OpenLink));
        thread.Start(e.Link.LinkData.ToString());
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

    private TextBox m_descriptionTextBox;
    private PictureBox m_logoPictureBox;
    private Button m_okBtn;
    private Label m_versionLabel;
    private Button m_exportBtn;
    private Label m_infoLabel;
    private LinkLabel m_homePageLink;
    private Label m_contactLabel;
    private LinkLabel m_contactLink;
    private LinkLabel m_forumLink;
    private Label m_forumLabel;
    private GroupBox m_linksGroupBox;

    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
        this.m_descriptionTextBox = new System.Windows.Forms.TextBox();
        this.m_okBtn = new System.Windows.Forms.Button();
        this.m_versionLabel = new System.Windows.Forms.Label();
        this.m_exportBtn = new System.Windows.Forms.Button();
        this.m_logoPictureBox = new System.Windows.Forms.PictureBox();
        this.m_infoLabel = new System.Windows.Forms.Label();
        this.m_homePageLink = new System.Windows.Forms.LinkLabel();
        this.m_contactLabel = new System.Windows.Forms.Label();
        this.m_contactLink = new System.Windows.Forms.LinkLabel();
        this.m_forumLink = new System.Windows.Forms.LinkLabel();
        this.m_forumLabel = new System.Windows.Forms.Label();
        this.m_linksGroupBox = new System.Windows.Forms.GroupBox();
        ((System.ComponentModel.ISupportInitialize)(this.m_logoPictureBox)).BeginInit();
        this.m_linksGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_descriptionTextBox
        // 
        this.m_descriptionTextBox.Anchor = System.Windows.Forms.AnchorStyles.None;
        this.m_descriptionTextBox.Location = new System.Drawing.Point(12, 305);
        this.m_descriptionTextBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
        this.m_descriptionTextBox.Multiline = true;
        this.m_descriptionTextBox.Name = "m_descriptionTextBox";
        this.m_descriptionTextBox.ReadOnly = true;
        this.m_descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.m_descriptionTextBox.Size = new System.Drawing.Size(474, 131);
        this.m_descriptionTextBox.TabIndex = 23;
        this.m_descriptionTextBox.TabStop = false;
        this.m_descriptionTextBox.Text = resources.GetString("m_descriptionTextBox.Text");
        // 
        // m_okBtn
        // 
        this.m_okBtn.Location = new System.Drawing.Point(411, 442);
        this.m_okBtn.Name = "m_okBtn";
        this.m_okBtn.Size = new System.Drawing.Size(75, 23);
        this.m_okBtn.TabIndex = 25;
        this.m_okBtn.Text = "Ok";
        this.m_okBtn.UseVisualStyleBackColor = true;
        this.m_okBtn.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // m_versionLabel
        // 
        this.m_versionLabel.AutoSize = true;
        this.m_versionLabel.Location = new System.Drawing.Point(20, 153);
        this.m_versionLabel.Name = "m_versionLabel";
        this.m_versionLabel.Size = new System.Drawing.Size(112, 13);
        this.m_versionLabel.TabIndex = 26;
        this.m_versionLabel.Text = "Version: ";
        // 
        // m_exportBtn
        // 
        this.m_exportBtn.Location = new System.Drawing.Point(12, 442);
        this.m_exportBtn.Name = "m_CancelBtn";
        this.m_exportBtn.Size = new System.Drawing.Size(106, 23);
        this.m_exportBtn.TabIndex = 27;
        this.m_exportBtn.Text = "Export...";
        this.m_exportBtn.UseVisualStyleBackColor = true;
        this.m_exportBtn.Click += new System.EventHandler(this.ExportButton_Click);
        // 
        // m_logoPictureBox
        // 
        this.m_logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("m_logoPictureBox.Image")));
        this.m_logoPictureBox.Location = new System.Drawing.Point(12, 12);
        this.m_logoPictureBox.Name = "m_logoPictureBox";
        this.m_logoPictureBox.Size = new System.Drawing.Size(474, 68);
        this.m_logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.m_logoPictureBox.TabIndex = 1;
        this.m_logoPictureBox.TabStop = false;
        // 
        // m_infoLabel
        // 
        this.m_infoLabel.Location = new System.Drawing.Point(9, 87);
        this.m_infoLabel.Name = "m_LinkLabel";
        this.m_infoLabel.Size = new System.Drawing.Size(477, 54);
        this.m_infoLabel.TabIndex = 28;
        this.m_infoLabel.Text = resources.GetString("m_infoLabel.Text");
        // 
        // m_homePageLink
        // 
        this.m_homePageLink.AutoSize = true;
        this.m_homePageLink.Location = new System.Drawing.Point(289, 153);
        this.m_homePageLink.Name = "m_homePageLink";
        this.m_homePageLink.Size = new System.Drawing.Size(189, 13);
        this.m_homePageLink.TabIndex = 29;
        this.m_homePageLink.TabStop = true;
        this.m_homePageLink.Text = "https://www.renamer.example/";
        this.m_homePageLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HomePageLink_LinkClicked);
        // 
        // m_contactLabel
        // 
        this.m_contactLabel.AutoSize = true;
        this.m_contactLabel.Location = new System.Drawing.Point(5, 24);
        this.m_contactLabel.Name = "m_VersionLabel";
        this.m_contactLabel.Size = new System.Drawing.Size(128, 26);
        this.m_contactLabel.TabIndex = 26;
        this.m_contactLabel.Text = "Contact:";
        // 
        // m_contactLink
        // 
        this.m_contactLink.AutoSize = true;
        this.m_contactLink.Location = new System.Drawing.Point(270, 37);
        this.m_contactLink.Name = "m_contactLink";
        this.m_contactLink.Size = new System.Drawing.Size(199, 13);
        this.m_contactLink.TabIndex = 29;
        this.m_contactLink.TabStop = true;
        this.m_contactLink.Text = "https://www.renamer.example/contact";
        this.m_contactLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ContactLink_LinkClicked);
        // 
        // m_forumLink
        // 
        this.m_forumLink.AutoSize = true;
        this.m_forumLink.Location = new System.Drawing.Point(186, 79);
        this.m_forumLink.Name = "m_forumLink";
        this.m_forumLink.Size = new System.Drawing.Size(283, 13);
        this.m_forumLink.TabIndex = 29;
        this.m_forumLink.TabStop = true;
        this.m_forumLink.Text = "Forum page";
        this.m_forumLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ForumLink_LinkClicked);
        // 
        // m_forumLabel
        // 
        this.m_forumLabel.AutoSize = true;
        this.m_forumLabel.Location = new System.Drawing.Point(7, 66);
        this.m_forumLabel.Name = "m_label1";
        this.m_forumLabel.Size = new System.Drawing.Size(146, 26);
        this.m_forumLabel.TabIndex = 26;
        this.m_forumLabel.Text = "Forum:";
        // 
        // m_linksGroupBox
        // 
        this.m_linksGroupBox.Controls.Add(this.m_forumLink);
        this.m_linksGroupBox.Controls.Add(this.m_contactLabel);
        this.m_linksGroupBox.Controls.Add(this.m_contactLink);
        this.m_linksGroupBox.Controls.Add(this.m_forumLabel);
        this.m_linksGroupBox.Location = new System.Drawing.Point(12, 183);
        this.m_linksGroupBox.Name = "m_linksGroupBox";
        this.m_linksGroupBox.Size = new System.Drawing.Size(474, 116);
        this.m_linksGroupBox.TabIndex = 30;
        this.m_linksGroupBox.TabStop = false;
        this.m_linksGroupBox.Text = "Links";
        // 
        // AboutForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(498, 477);
        this.Controls.Add(this.m_versionLabel);
        this.Controls.Add(this.m_linksGroupBox);
        this.Controls.Add(this.m_infoLabel);
        this.Controls.Add(this.m_exportBtn);
        this.Controls.Add(this.m_okBtn);
        this.Controls.Add(this.m_homePageLink);
        this.Controls.Add(this.m_descriptionTextBox);
        this.Controls.Add(this.m_logoPictureBox);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "AboutForm";
        this.Padding = new System.Windows.Forms.Padding(9);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "AboutForm";
        this.Load += new System.EventHandler(this.AboutForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.m_logoPictureBox)).EndInit();
        this.m_linksGroupBox.ResumeLayout(false);
        this.m_linksGroupBox.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
