/*
 * Tests the AlvoRio CFTP client against a pyftpdlib server that each test instance starts on a
 * free loopback port, with a fresh temporary root and a single account. The constructor starts the
 * server and waits until it accepts connections; Dispose kills it and deletes the root. The tests
 * check that non-ASCII text round-trips and that an existing file is replaced, and that failures
 * come back as false or null rather than as exceptions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using AlvoRio;
using Xunit;

namespace STIM.Tests
{
    // AlvoRio.CFTP against Debian's pyftpdlib on 127.0.0.1
    public sealed class FtpTests : IDisposable
    {
        /// <summary>
        /// The GUID in the name gives each test instance its own root folder.
        /// </summary>
        private readonly string m_root = Path.Combine(Path.GetTempPath(), "stimftp" + Guid.NewGuid().ToString("N"));
        private readonly Process m_server;
        private readonly string m_url;

        public FtpTests()
        {
            Directory.CreateDirectory(m_root);
            // Binding to port 0 makes the OS pick a free port. The listener is stopped at once so
            // that the server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // -w allows writes, -d roots the server at m_root, and -u/-P set the only account the
            // tests log in with.
            m_server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -d " + m_root + " -u trader -P secret")
            { UseShellExecute = false, RedirectStandardError = true });
            // Stderr is redirected and drained asynchronously so that the server's log output
            // cannot fill the pipe and stall it.
            m_server.ErrorDataReceived += (s, e) => { };
            m_server.BeginErrorReadLine();
            // Tries to connect up to 100 times, 100 ms apart (about ten seconds). If no attempt
            // succeeds, the loop just ends and the first FTP call fails.
            for (int i = 0; i < 100; ++i)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; } catch { Thread.Sleep(100); }
            }
            m_url = "ftp://127.0.0.1:" + port + "/";
            // With no default proxy, FTP requests go straight to the loopback server.
            WebRequest.DefaultWebProxy = null;
        }

        public void Dispose()
        {
            // Kill throws if the server has already exited; the catch lets cleanup still delete
            // the root.
            try { m_server.Kill(); m_server.WaitForExit(); } catch { }
            Directory.Delete(m_root, true);
        }

        [Fact]
        public void CreatesReplacesAndReadsTextFiles()
        {
            CFTP ftp = new CFTP();
            ftp.Setup(m_url, "trader", "secret");
            // The second CreateTextFile on the same path must overwrite the file, so the read
            // returns only the new text.
            Assert.True(ftp.CreateDirectory("stim"));
            Assert.True(ftp.CreateTextFile("stim/info.txt", "Grüße aus Zürich, 5 €"));
            Assert.Equal("Grüße aus Zürich, 5 €", ftp.ReadTextFile("stim/info.txt"));
            Assert.True(ftp.CreateTextFile("stim/info.txt", "replaced"));
            Assert.Equal("replaced", ftp.ReadTextFile("stim/info.txt"));
        }

        [Fact]
        public void ErrorsGiveFalseOrNull()
        {
            CFTP ftp = new CFTP();
            ftp.Setup(m_url, "trader", "secret");
            Directory.CreateDirectory(Path.Combine(m_root, "exists"));
            // Creating an existing directory gives false, and reading a missing file gives null.
            Assert.False(ftp.CreateDirectory("exists"));
            Assert.Null(ftp.ReadTextFile("missing.txt"));

            File.WriteAllText(Path.Combine(m_root, "file.txt"), "text");
            Assert.Equal("text", ftp.ReadTextFile("file.txt"));
            // Setup can be called again on the same object to change credentials; a wrong password
            // makes a read of an existing file return null.
            ftp.Setup(m_url, "trader", "wrong");
            Assert.Null(ftp.ReadTextFile("file.txt"));
        }
    }
}
