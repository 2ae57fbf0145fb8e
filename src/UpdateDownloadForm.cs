using System;
using System.ComponentModel;
using System.Net;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading;

/// <summary>
/// form for download new version
/// </summary>
public sealed partial class UpdateDownloadForm : Form
{
    WebClient wcNewVersion = new WebClient();

    /// <summary>
    /// Constructor.
    /// </summary>
    public UpdateDownloadForm()
    {
        InitializeComponent();
        WindowPositioner.ApplyPosition(this);
    }

    /// <summary>
    /// Starts the download of the installer.
    /// </summary>
    private void NewVersion_Load(object sender, EventArgs e)
    {
        // The designer's default link is replaced by one spanning the whole text, whose LinkData
        // the click handler opens.
        lnklblUrl.Links.Remove(lnklblUrl.Links[0]);
        lnklblUrl.Links.Add(0, lnklblUrl.Text.Length, "http://downloads.example/downloads");

        // The target folder must exist before the download starts, because DownloadFileAsync does
        // not create it.
        if (!Directory.Exists(Application.StartupPath + "\\Install"))
        {
            Directory.CreateDirectory(Application.StartupPath + "\\Install");
        }
        // The handlers are attached before the download starts so no event is missed.
        wcNewVersion.DownloadProgressChanged += DownloadProgressChanged;
        wcNewVersion.DownloadFileCompleted += DownloadFileCompleted;
        wcNewVersion.DownloadFileAsync(new Uri("http://downloads.example/files/PelnoRo_Setup.exe"), Application.StartupPath + "\\Install\\PelnoRo_Setup.exe");
    }

    /// <summary>
    /// Runs the installer once the download is done, or shows why it failed.
    /// </summary>
    private void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
    {
        // A cancelled download shows nothing here, since the cancel button also closes the form.
        if (!e.Cancelled && e.Error == null)
        {
            ReportSender.StartUserReport();
            lblResult.Text = "Download was successfully completed.";
            AppHelpers.ShowInfo("The installer will now run. The program will now close if it is open.");
            Process processNewVersion = new Process();
            processNewVersion.EnableRaisingEvents = false;
            processNewVersion.StartInfo.FileName = Application.StartupPath + "\\Install\\PelnoRo_Setup.exe";
            // Application.Exit closes the forms and returns, so the installer still starts
            // afterwards.
            Application.Exit();
            processNewVersion.Start();
        }
        else if (e.Error != null)
        {
            lblResult.Text = "Download failed: " + e.Error.Message;
        }
    }

    /// <summary>
    /// Shows the download progress.
    /// </summary>
    private void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
    {
        // Without a content length the total is -1 and only the text shows the progress.
        if (e.TotalBytesToReceive > 0)
        {
            // The int casts assume the file is smaller than 2 GB.
            progBar.Maximum = (int)e.TotalBytesToReceive;
            progBar.Value = (int)e.BytesReceived;
        }
        lblResult.Text = "Transferred: " + AppHelpers.FormatFileSize(e.BytesReceived) + " of " + AppHelpers.FormatFileSize(e.TotalBytesToReceive) + " Completed: " + e.ProgressPercentage + "%";
    }

    /// <summary>
    /// Cancels the download after confirmation.
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
        // The download is cancelled only after the user confirms.
        if (AppHelpers.AskYesNo("Are you sure you want to cancel?") == DialogResult.Yes)
        {
            wcNewVersion.CancelAsync();
            Close();
        }
    }

    /// <summary>
    /// Opens the download site.
    /// </summary>
    private void lnklblUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        // The link opens on its own thread so the form stays responsive.
        Thread threadOpenURL = new Thread(OpenURL);
        threadOpenURL.Start(e.Link.LinkData.ToString());
        ReportSender.StartHeartbeatReport();
    }

    /// <summary>
    /// Opens the given url.
    /// </summary>
    private void OpenURL(object url)
    {
        ProcessStartInfo procInfo = new ProcessStartInfo(url.ToString());
        Process.Start(procInfo);
    }
}
