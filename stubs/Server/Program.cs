// Stand-in for the game's servers (a game server is not rebuilt): on 127.0.0.1 only, a TCP port
// that sends every packet back as it came (packets begin with their 4-byte big-endian length), and
// an HTTP port that serves the files of a folder and stores what is posted to it.
// Usage: Server --tcp PORT --http PORT --www FOLDER --uploads FOLDER
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;

public static class Program
{
    static int posts;

    public static void Main(string[] args)
    {
        int tcpPort = 9000, httpPort = 9001;
        string www = "www", uploads = "uploads";
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            switch (args[i])
            {
                case "--tcp": tcpPort = int.Parse(args[i + 1]); break;
                case "--http": httpPort = int.Parse(args[i + 1]); break;
                case "--www": www = args[i + 1]; break;
                case "--uploads": uploads = args[i + 1]; break;
            }
        }
        Directory.CreateDirectory(uploads);
        TcpListener tcp = new TcpListener(IPAddress.Loopback, tcpPort);
        tcp.Start();
        HttpListener http = new HttpListener();
        http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
        http.Start();
        Console.WriteLine("echo on 127.0.0.1:{0}, http on 127.0.0.1:{1} serving {2}, uploads to {3}",
            tcpPort, httpPort, Path.GetFullPath(www), Path.GetFullPath(uploads));
        Task.Run(() => ServeHttp(http, www, uploads));
        while (true)
        {
            System.Net.Sockets.TcpClient client = tcp.AcceptTcpClient();
            new Thread(() => Echo(client)) { IsBackground = true }.Start();
        }
    }

    static void Echo(System.Net.Sockets.TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            byte[] head = new byte[4];
            while (ReadFull(stream, head, 4))
            {
                int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                if (length < 4)
                {
                    return;
                }
                byte[] packet = new byte[length];
                Array.Copy(head, packet, 4);
                if (!ReadFull(stream, packet, length, 4))
                {
                    return;
                }
                try
                {
                    stream.Write(packet, 0, length);
                }
                catch (IOException)
                {
                    return;
                }
            }
        }
    }

    static bool ReadFull(Stream stream, byte[] buffer, int count, int offset = 0)
    {
        while (offset < count)
        {
            int n;
            try
            {
                n = stream.Read(buffer, offset, count - offset);
            }
            catch (IOException)
            {
                return false;
            }
            if (n <= 0)
            {
                return false;
            }
            offset += n;
        }
        return true;
    }

    static void ServeHttp(HttpListener http, string www, string uploads)
    {
        while (true)
        {
            HttpListenerContext context = http.GetContext();
            HttpListenerResponse response = context.Response;
            string name = Uri.UnescapeDataString(context.Request.Url.AbsolutePath).TrimStart('/');
            string path = Path.GetFullPath(Path.Combine(www, name));
            byte[] body;
            if (context.Request.HttpMethod == "POST")
            {
                string file = Path.Combine(uploads, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + Interlocked.Increment(ref posts) + "_" + name.Replace('/', '_'));
                using (FileStream fs = File.Create(file))
                {
                    context.Request.InputStream.CopyTo(fs);
                }
                body = System.Text.Encoding.UTF8.GetBytes("stored " + Path.GetFileName(file));
            }
            else if (path.StartsWith(Path.GetFullPath(www)) && File.Exists(path))
            {
                body = File.ReadAllBytes(path);
            }
            else
            {
                response.StatusCode = 404;
                body = System.Text.Encoding.UTF8.GetBytes("not found: " + name);
            }
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }
    }
}
