// Stand-in for the download site: a small HTTP server on 127.0.0.1 that serves the files of a
// folder by the request's path. It takes the request line a client sends to a proxy (an absolute
// address), so the program reaches it through the http_proxy setting.
// Usage: UpdateServer FOLDER PORT
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class UpdateServer
{
    public static void Main(string[] args)
    {
        TcpListener listener = Start(args[0], int.Parse(args[1]));
        Console.WriteLine("Serving " + args[0] + " at http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/");
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>
    /// Serves the folder on a background thread until the listener is stopped; port 0 takes a
    /// free port.
    /// </summary>
    public static TcpListener Start(string folder, int port)
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Thread thread = new Thread(() =>
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    ThreadPool.QueueUserWorkItem(state => Serve(folder, client));
                }
            }
            catch (Exception)
            {
                // The listener was stopped.
            }
        });
        thread.IsBackground = true;
        thread.Start();
        return listener;
    }

    private static void Serve(string folder, TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            // "GET http://host/path HTTP/1.1" from a proxy client, "GET /path HTTP/1.1" otherwise.
            string target = reader.ReadLine().Split(' ')[1];
            while (!string.IsNullOrEmpty(reader.ReadLine()))
            {
            }
            string path = Uri.UnescapeDataString(new Uri(new Uri("http://127.0.0.1/"), target).AbsolutePath);
            string file = Path.Combine(folder, path.TrimStart('/'));
            bool found = File.Exists(file);
            byte[] body = found ? File.ReadAllBytes(file) : Encoding.ASCII.GetBytes("Not found");
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + (found ? "200 OK" : "404 Not Found") + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
            Console.WriteLine(path + (found ? " 200" : " 404"));
        }
    }
}
