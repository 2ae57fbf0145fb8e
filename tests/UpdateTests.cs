using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// The update check against the stand-in download site, reached through a proxy setting as the
/// running program reaches it through http_proxy.
/// </summary>
public class UpdateTests
{
    [Fact]
    public void TheCheckShowsTheNoticeForANewerVersionOnly()
    {
        string site = Path.GetDirectoryName(Ui.Files("feeds/downloads/basic")[0]);
        TcpListener server = UpdateServer.Start(Path.GetDirectoryName(Path.GetDirectoryName(site)), 0);
        IWebProxy proxy = WebRequest.DefaultWebProxy;
        WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port);
        try
        {
            Stopwatch watch = Stopwatch.StartNew();
            Assert.EndsWith(" 9.9.9.9 9.9.9.9", Check(site, "9.9.9.9", TimeSpan.FromSeconds(30)));
            Assert.Null(Check(site, typeof(MainForm).Assembly.GetName().Version.ToString(), TimeSpan.FromSeconds(2) + watch.Elapsed + watch.Elapsed));
        }
        finally
        {
            WebRequest.DefaultWebProxy = proxy;
            server.Stop();
        }
    }

    /// <summary>
    /// Serves a feed with the version, runs the check and returns the notice's version and message
    /// texts, or null when no notice opens in the time given.
    /// </summary>
    private static string Check(string site, string version, TimeSpan wait)
    {
        File.WriteAllText(Path.Combine(site, "basic"), "<feed><subtitle>" + version + "</subtitle><entry><id>http://downloads.example/project/downloads/PelnoRo_Setup_" + version + ".exe</id></entry></feed>");
        new UpdateChecker();
        for (Stopwatch watch = Stopwatch.StartNew(); watch.Elapsed < wait; Thread.Sleep(100))
        {
            MessageDialog notice = Application.OpenForms.OfType<MessageDialog>().FirstOrDefault(form => form.Visible);
            if (notice != null)
            {
                string text = (string)notice.Invoke(new Func<string>(() => Ui.Field<Label>(notice, "m_LinkLabel").Text + " " + Ui.Field<RichTextBox>(notice, "m_UpdateMessage").Text));
                notice.Invoke(new MethodInvoker(notice.Close));
                return text;
            }
        }
        return null;
    }
}
