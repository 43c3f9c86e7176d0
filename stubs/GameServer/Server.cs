// Stand-in for the game server's front: the HTTP ip_selector answer and the TCP listener on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace GameServer
{
    public static class Server
    {
        // HTTP on httpPort answers GET /ip_selector with "127.0.0.1:tcpPort"; TCP on tcpPort speaks NetService's framing.
        public static IDisposable Start(int httpPort, int tcpPort)
        {
            Host host = new Host(httpPort, tcpPort);
            Console.WriteLine("GameServer listening: http://127.0.0.1:" + httpPort + "/ip_selector, tcp 127.0.0.1:" + tcpPort);
            return host;
        }

        public static void Main(string[] args)
        {
            int port = 8000;
            int i = Array.IndexOf(args, "--port");
            if (i >= 0)
            {
                port = int.Parse(args[i + 1]);
            }
            using (IDisposable host = Start(port, port + 1))
            {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    Operate(host, line);
                }
                Task.Delay(-1).Wait();
            }
        }

        // One line of the operator's console (Operator.cs).
        public static void Operate(IDisposable host, string line)
        {
            Session.Operate((Host)host, line);
        }
    }

    class Host : IDisposable
    {
        readonly HttpListener _http = new HttpListener();
        readonly TcpListener _tcp;
        readonly string _address;
        public readonly Store store = new Store(Path.Combine(AppContext.BaseDirectory, "player.json"));
        public readonly List<Session> sessions = new List<Session>();
        public readonly object sync = new object();

        public Host(int httpPort, int tcpPort)
        {
            _address = "127.0.0.1:" + tcpPort;
            _http.Prefixes.Add("http://127.0.0.1:" + httpPort + "/");
            _http.Start();
            _tcp = new TcpListener(IPAddress.Loopback, tcpPort);
            _tcp.Start();
            Task.Run(ServeHttp);
            Task.Run(ServeTcp);
        }

        async Task ServeHttp()
        {
            while (_http.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _http.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                byte[] body = Encoding.ASCII.GetBytes(context.Request.Url.AbsolutePath == "/ip_selector" ? _address : "");
                context.Response.StatusCode = body.Length > 0 ? 200 : 404;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        async Task ServeTcp()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await _tcp.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return;
                }
                Session session = new Session(this, client);
                lock (sync)
                {
                    sessions.Add(session);
                }
                _ = Task.Run(session.Run);
            }
        }

        public void Dispose()
        {
            _http.Close();
            _tcp.Stop();
            lock (sync)
            {
                foreach (Session session in sessions.ToArray())
                {
                    session.Close();
                }
            }
        }
    }
}
