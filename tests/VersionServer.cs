/*
 * Runs a throwaway HTTP server that answers the updater's version request in the tests. The
 * assembly attribute below turns off parallel tests, since the tests share singletons, static
 * audio state and the platform's server address.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Serves a version text at /apk_version on 127.0.0.1, on a free port, until disposed.
    /// </summary>
    internal sealed class VersionServer : IDisposable
    {
        private readonly HttpListener mListener = new HttpListener();

        public VersionServer(string rVersion)
        {
            // Port 0 lets the operating system choose a free port; the probe is stopped so that
            // HttpListener can bind that port.
            TcpListener rProbe = new TcpListener(IPAddress.Loopback, 0);
            rProbe.Start();
            Address = "http://127.0.0.1:" + ((IPEndPoint)rProbe.LocalEndpoint).Port;
            rProbe.Stop();
            mListener.Prefixes.Add(Address + "/");
            mListener.Start();
            Task.Run(async () =>
            {
                // The loop serves requests until the listener is closed.
                while (mListener.IsListening)
                {
                    HttpListenerContext rContext = await mListener.GetContextAsync();
                    // Any other path gets a 404 with an empty body.
                    bool rFound = rContext.Request.Url.AbsolutePath == "/apk_version";
                    rContext.Response.StatusCode = rFound ? 200 : 404;
                    await rContext.Response.OutputStream.WriteAsync(Encoding.UTF8.GetBytes(rFound ? rVersion : ""));
                    // Closing the response sends it, which completes the client's request.
                    rContext.Response.Close();
                }
            });
        }

        public string Address { get; }

        public void Dispose()
        {
            // Once closed, the address stops answering; the updater test relies on this to
            // simulate an unreachable server.
            mListener.Close();
        }
    }
}
