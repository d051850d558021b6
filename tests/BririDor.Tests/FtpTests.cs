using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using BririDor.FTP;
using Xunit;

namespace BririDor.Tests
{
    /// <summary>Debian's pyftpdlib on a free localhost port, user "teacher" with a temporary folder.</summary>
    public sealed class FtpServer : IDisposable
    {
        public readonly string Address;
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "bririDorFtp" + Guid.NewGuid().ToString("N"));
        readonly Process _server;

        public FtpServer()
        {
            Directory.CreateDirectory(Folder);
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "127.0.0.1:" + port;
            _server = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                "-m pyftpdlib -i 127.0.0.1 -p " + port + " -w -u teacher -P secret -d " + Folder) { UseShellExecute = false });
            Chat.WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
        }

        public void Dispose()
        {
            _server.Kill();
            _server.WaitForExit();
            Directory.Delete(Folder, true);
        }
    }

    public class FtpTests : IClassFixture<FtpServer>
    {
        readonly FtpServer _server;

        public FtpTests(FtpServer server)
        {
            _server = server;
        }

        [Fact]
        public void PictureUploadedIsDownloadedAgain()
        {
            string picture = Path.Combine(Path.GetTempPath(), "bririDorPicture.png");
            byte[] bytes = Enumerable.Range(0, 5000).Select(i => (byte)i).ToArray();
            File.WriteAllBytes(picture, bytes);

            new FTPManager().Upload(picture, _server.Address, "teacher", "secret");
            string local = new FTPManager().Download("bririDorPicture.png", _server.Address, "teacher", "secret");

            Assert.Equal(bytes, File.ReadAllBytes(local));
            File.Delete(local);
        }

        [Fact]
        public void RefusedLoginShowsTheSettingsMessageAndUploadsNothing()
        {
            string picture = Path.Combine(Path.GetTempPath(), "bririDorRefused.png");
            File.WriteAllBytes(picture, new byte[10]);
            string shown = null;
            UiThread.Run(() =>
            {
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (box == null) return;
                    timer.Stop();
                    shown = box.Text;
                    box.Close();
                };
                timer.Start();
                new FTPManager().Upload(picture, _server.Address, "teacher", "wrong");
                timer.Stop();
            });
            Assert.Equal("BririDor", shown);
            Assert.False(File.Exists(Path.Combine(_server.Folder, "bririDorRefused.png")));
        }
    }
}
