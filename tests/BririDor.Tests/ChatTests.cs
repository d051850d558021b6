using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using BririDor.XMPPLogic;
using Xunit;

namespace BririDor.Tests
{
    /// <summary>Debian's prosody started by stubs/prosody/start.sh in a temporary folder.</summary>
    public sealed class ProsodyServer : IDisposable
    {
        readonly Process _server;
        readonly string _dir = Path.Combine(Path.GetTempPath(), "bririDorProsody" + Guid.NewGuid().ToString("N"));

        public ProsodyServer()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "stubs/prosody/start.sh")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            _server = Process.Start(new ProcessStartInfo("sh", "stubs/prosody/start.sh " + _dir)
                { WorkingDirectory = root, UseShellExecute = false });
            Chat.WaitFor(() => { try { new TcpClient("127.0.0.1", 5223).Close(); return true; } catch (SocketException) { return false; } });
        }

        public void Dispose()
        {
            Process.Start("kill", _server.Id.ToString()).WaitForExit();
            _server.WaitForExit();
            Directory.Delete(_dir, true);
        }
    }

    static class Chat
    {
        public static void WaitFor(Func<bool> condition)
        {
            for (int i = 0; i < 400 && !condition(); i++)
                Thread.Sleep(50);
            Assert.True(condition());
        }

        public static bool SeesOnline(XMPPCommunication client, string fullJid)
        {
            return client.XMPPRoster.Any(c => c.Jid.ToString() == fullJid && c.IsOnline);
        }
    }

    public class ChatTests : IClassFixture<ProsodyServer>, IDisposable
    {
        readonly List<XMPPCommunication> _clients = new List<XMPPCommunication>();

        XMPPCommunication LogIn(string user, XMPPManager manager)
        {
            var client = new XMPPCommunication(user + "@localhost", user, manager, "@localhost", false, user);
            _clients.Add(client);
            Chat.WaitFor(() => client.IsLoginSuccess && client.IsRosterLoaded);
            return client;
        }

        // A client left logged in would be pushed out by the next log-in with its resource.
        public void Dispose()
        {
            foreach (XMPPCommunication client in _clients)
                client.CloseMe();
        }

        [Fact]
        public void TwoUsersSeeEachOtherOnlineAndOfflineAfterLogOut()
        {
            XMPPCommunication teacher = LogIn("teacher", new XMPPManager());
            XMPPCommunication student = LogIn("student", new XMPPManager());
            Chat.WaitFor(() => Chat.SeesOnline(teacher, "student@localhost/student"));
            Chat.WaitFor(() => Chat.SeesOnline(student, "teacher@localhost/teacher"));
            Assert.Single(teacher.XMPPRoster);

            student.CloseMe();
            Chat.WaitFor(() => !Chat.SeesOnline(teacher, "student@localhost/student"));
        }

        [Fact]
        public void ChatMessageArrives()
        {
            XMPPCommunication teacher = LogIn("teacher", new XMPPManager());
            XMPPCommunication student = LogIn("student", new XMPPManager());
            string received = null;
            student.BoardOnTextMessage += (s, e) => received = e.Message;

            teacher.SkypeSendTextMessage("student@localhost/student", "Good morning: page 3 | exercise 2");
            Chat.WaitFor(() => received != null);
            Assert.Equal("Good morning: page 3 | exercise 2", received);
        }

        [Fact]
        public void ImageCrossesToTheBoardAsBase64()
        {
            var manager = new XMPPManager();
            XMPPCommunication teacher = LogIn("teacher", manager);
            XMPPCommunication student = LogIn("student", new XMPPManager());
            Chat.WaitFor(() => Chat.SeesOnline(teacher, "student@localhost/student"));
            // The teacher controls a board the student has joined.
            manager.IsInTheBoard = manager.IsXMPPController = true;
            teacher.XMPPRoster.Single().IsAccepted = true;
            string received = null;
            student.BoardSendImage += (s, e) => received = e.Message;

            // Noise keeps the PNG near its raw size: about 1 MB of Base64 in one chat message.
            var sent = new Bitmap(500, 500);
            var random = new Random(1);
            for (int x = 0; x < 500; x++)
                for (int y = 0; y < 500; y++)
                    sent.SetPixel(x, y, Color.FromArgb(random.Next(256), random.Next(256), random.Next(256)));
            teacher.TransferImage(sent, ImageFormat.Png);

            Chat.WaitFor(() => received != null);
            var image = (Bitmap)student.Base64ToImage(received);
            Assert.Equal(sent.Size, image.Size);
            Assert.Equal(sent.GetPixel(123, 456), image.GetPixel(123, 456));
        }

        [Fact]
        public void ApplicationMessageSurvivesToStringAndParseStringForEveryType()
        {
            foreach (ApplicationMessage.MessageType type in Enum.GetValues(typeof(ApplicationMessage.MessageType)))
            {
                var sent = new ApplicationMessage { Type = type, Data = "L;10:20|a" };
                var received = new ApplicationMessage();
                received.ParseString(sent.ToString());
                Assert.Equal(type, received.Type);
                Assert.Equal("L;10:20|a", received.Data);
            }
        }
    }
}
