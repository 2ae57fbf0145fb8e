/*
 * Compares the version named in a remote feed with the running executable's assembly version on a
 * separate thread. When the two strings differ, it shows a dialog with the new version and setup
 * version. The constructor starts the check, so creating an instance is all a caller does.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Net;

/// <summary>
/// Checks in the background whether a newer version is available.
/// </summary>
public sealed class UpdateChecker
{
    public UpdateChecker()
    {
        Thread threadCheckForUpdates = new Thread(entry);
        threadCheckForUpdates.Start();
    }

    void entry()
    {
        string url = @"http://downloads.example/feeds/downloads/basic";
        string username = "YOUR_USERNAME";
        string password = "YOUR_PASSWORD";
        string authHeaderValue = string.Format("{0}:{1}", username, password);

        // Basic authorization value: user and password joined by a colon, ASCII-encoded, then
        // Base64.
        authHeaderValue = Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes(authHeaderValue));
        try
        {
            WebRequest request = WebRequest.Create(url);
            request.Headers.Add("Authorization", "Basic " + authHeaderValue);

            string result;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                result = reader.ReadToEnd();
            }

            // Each value is the text between two markers. Here 10 is the length of <subtitle>, so
            // for <subtitle>2.1</subtitle> at index i the start is i+10 and the length is
            // (i+13)-10-i = 3, giving 2.1. The next line does the same with a 33-character prefix.
            string latestVersion = result.Substring(result.IndexOf("<subtitle>") + 10, result.IndexOf("</subtitle>") - 10 - result.IndexOf("<subtitle>"));
            string setupVersion = result.Substring(result.IndexOf("/project/downloads/PelnoRo_Setup_") + 33, result.IndexOf(".exe</id>") - 33 - result.IndexOf("/project/downloads/PelnoRo_Setup_"));

            string currentVersion = System.Reflection.Assembly.LoadFile(Application.StartupPath + "\\PelnoRo.exe").GetName().Version.ToString();
            // Any difference in the strings shows the dialog, not only a newer number. An
            // exception anywhere above ends the check without a message.
            if (latestVersion != currentVersion)
            {
                MessageDialog newVersion = new MessageDialog(latestVersion, setupVersion);
                newVersion.ShowDialog();
                newVersion.BringToFront();
            }
        }
        catch
        {
        }
    }
}
