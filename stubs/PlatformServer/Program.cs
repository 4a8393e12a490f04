// Stand-in for the learning platform, which can't be had here: a console program that answers
// the platform's JSON-RPC calls on 127.0.0.1 from the state kept by Platform.
// Usage: PlatformServer.exe [port, default 8089] [page size of get_users, default 3]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace PlatformServer
{
    public class Server
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly Platform platform;

        public Server(Platform platform, int port)
        {
            this.platform = platform;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public void Start()
        {
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                string answer;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    try
                    {
                        answer = platform.Handle(reader.ReadToEnd());
                    }
                    catch (Exception e)
                    {
                        answer = "Keine gültige Anfrage: " + e.Message;
                        context.Response.StatusCode = 400;
                    }
                }
                byte[] bytes = Encoding.UTF8.GetBytes(answer);
                context.Response.ContentType = "application/json; charset=utf-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8089;
            int pageSize = args.Length > 1 ? int.Parse(args[1]) : 3;
            var platform = new Platform(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json"), pageSize);
            new Server(platform, port).Start();
            Console.WriteLine("Stand-in for the platform on http://127.0.0.1:" + port + "/ (page size " + pageSize + "), login " + platform.School.Members[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
