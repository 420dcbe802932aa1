// Stands in for xsp4 (Debian's mono-xsp4 4.2), whose xsp4.exe no longer starts under Mono 6.8: it
// needs the TLS types that Mono.Security dropped. Serves one ASP.NET site at http://localhost:PORT/
// through Mono's own System.Web, with xsp4's options: --root SITE --port PORT (other options are
// ignored; it serves until killed).
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace Xsp4
{
    public class Program
    {
        private static void Main(string[] args)
        {
            string root = Path.GetFullPath(args[Array.IndexOf(args, "--root") + 1]);
            string port = args[Array.IndexOf(args, "--port") + 1];
            // The site's application domain loads the host type from the site's bin folder.
            File.Copy(typeof(Host).Assembly.Location, Path.Combine(root, "bin", "Xsp4.exe"), true);
            var host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", root);
            host.Listen("http://localhost:" + port + "/");
            Console.WriteLine("Listening on port: " + port + ", root directory: " + root);
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>Lives in the site's application domain and hands each request to ASP.NET there.</summary>
    public class Host : MarshalByRefObject
    {
        public override object InitializeLifetimeService() { return null; }

        public void Listen(string prefix)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    ThreadPool.QueueUserWorkItem(s => HttpRuntime.ProcessRequest(new Request(context)));
                }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>One request of the HttpListener as ASP.NET reads and answers it.</summary>
    class Request : SimpleWorkerRequest
    {
        readonly HttpListenerContext context;

        public Request(HttpListenerContext context)
            : base(context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), TextWriter.Null)
        {
            this.context = context;
        }

        public override string GetHttpVerbName() { return context.Request.HttpMethod; }
        public override string GetRawUrl() { return context.Request.RawUrl; }
        public override string GetServerName() { return context.Request.Url.Host; }
        public override string GetRemoteAddress() { return context.Request.RemoteEndPoint.Address.ToString(); }
        public override int GetLocalPort() { return context.Request.LocalEndPoint.Port; }
        public override string GetKnownRequestHeader(int index) { return context.Request.Headers[GetKnownRequestHeaderName(index)]; }
        public override string GetUnknownRequestHeader(string name) { return context.Request.Headers[name]; }
        public override int ReadEntityBody(byte[] buffer, int size) { return context.Request.InputStream.Read(buffer, 0, size); }

        public override void SendStatus(int statusCode, string statusDescription)
        {
            context.Response.StatusCode = statusCode;
            context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            // HttpListener sets the framing headers itself.
            if (name == "Content-Length") context.Response.ContentLength64 = long.Parse(value);
            else if (name != "Transfer-Encoding" && name != "Connection" && name != "Keep-Alive") context.Response.Headers[name] = value;
        }

        public override void SendResponseFromMemory(byte[] data, int length) { context.Response.OutputStream.Write(data, 0, length); }

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (FileStream file = File.OpenRead(filename))
            {
                file.Position = offset;
                byte[] data = new byte[length];
                SendResponseFromMemory(data, file.Read(data, 0, data.Length));
            }
        }

        public override void FlushResponse(bool finalFlush) { context.Response.OutputStream.Flush(); }
        public override void EndOfRequest() { context.Response.Close(); }
    }
}
