using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DatabaseLayer.Tests
{
    /// <summary>
    /// Debian's pyftpdlib on 127.0.0.1 and a free port, serving a temporary folder to the user
    /// marketdata. It runs while the tests that use it run.
    /// </summary>
    public class FtpServer : IDisposable
    {
        public const string User_ = "marketdata";
        public const string Password_ = "etl-test-password";
        public readonly string Root_ = Path.Combine(Path.GetTempPath(), "ftp-" + Guid.NewGuid());
        public readonly string Url_;
        private readonly Process process_;

        public FtpServer()
        {
            Directory.CreateDirectory(Root_);
            // Port 0 lets the OS pick a free port. The listener is stopped so that pyftpdlib can
            // bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Url_ = "ftp://127.0.0.1:" + port + "/";

            var info = new ProcessStartInfo("/usr/bin/python3") { RedirectStandardError = true, RedirectStandardOutput = true };
            // ArgumentList passes each item as one argument, so a temp path containing spaces is
            // not split.
            foreach (string arg in new[] { "-m", "pyftpdlib", "-i", "127.0.0.1", "-p", port.ToString(), "-d", Root_, "-u", User_, "-P", Password_ })
                info.ArgumentList.Add(arg);
            process_ = Process.Start(info);
            // Both redirected streams are drained asynchronously, so the server never blocks on a
            // full pipe.
            process_.BeginErrorReadLine();
            process_.BeginOutputReadLine();

            // Tries to connect every 100 ms, about 10 s in all. After the last try, or once the
            // process has exited, the SocketException propagates and the fixture fails.
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) when (i < 100 && !process_.HasExited)
                {
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// Writes a file under the served folder, creating its folders, with CRLF line ends.
        /// </summary>
        public void put(string remotePath, params string[] lines)
        {
            string file = Path.Combine(Root_, remotePath.TrimStart('/'));
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            // Every line ends in CRLF, including the last.
            File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
        }

        public void Dispose()
        {
            process_.Kill();
            // Waits for the process to exit before its served folder is removed.
            process_.WaitForExit();
            Directory.Delete(Root_, true);
        }
    }
}
