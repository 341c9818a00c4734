using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace BrareFen.Tests
{
    /// <summary>
    /// An HTTP server on 127.0.0.1 and a free port that stands in for a public API: it answers
    /// each request with the text reply gives for it. Tests point an api_url at Address_.
    /// </summary>
    sealed class LocalHttpServer : IDisposable
    {
        readonly HttpListener server_ = new HttpListener();

        public string Address_ { get; }

        public LocalHttpServer(Func<HttpListenerRequest, string> reply)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Address_ = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            server_.Prefixes.Add(Address_);
            server_.Start();
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    var context = await server_.GetContextAsync();
                    var body = Encoding.UTF8.GetBytes(reply(context.Request));
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
            });
        }

        public void Dispose()
        {
            server_.Close();
        }
    }
}
