/*
 * Tests sending a puzzle by mail against a local SMTP listener. Listen starts the listener and
 * points the app's SMTP settings at it. SendFromDialog fills in and submits the send dialog while
 * recording its notes. The tests then read the message data the listener kept. The listener
 * answers every command it receives, other than DATA and QUIT, with 250 and stores only the text
 * between DATA and the lone dot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JSudoku.Tests
{
    /// <summary>An SMTP listener on 127.0.0.1 that keeps the DATA of each message it is sent.</summary>
    internal sealed class SmtpListener : IDisposable
    {
        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back once the listener has
        /// started.
        /// </summary>
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// Filled from the serving thread, which locks the list while adding.
        /// </summary>
        public readonly List<string> Messages = new List<string>();

        public SmtpListener()
        {
            listener.Start();
            // A background thread does not keep the test process alive after the tests end.
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        private void Serve()
        {
            try
            {
                // Serves one connection at a time. Stopping the listener makes AcceptTcpClient
                // throw, which ends the loop through the catch clauses.
                while (true)
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                        var writer = new StreamWriter(client.GetStream(), Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                        writer.WriteLine("220 test");
                        // The session ends with 221 on QUIT or when the client closes the stream.
                        for (string line; (line = reader.ReadLine()) != null && !line.StartsWith("QUIT");)
                        {
                            if (line.StartsWith("DATA"))
                            {
                                writer.WriteLine("354 go on");
                                var data = new StringBuilder();
                                // The lines before the lone dot form the stored message, each
                                // ending in a new line.
                                while ((line = reader.ReadLine()) != ".")
                                    data.AppendLine(line);
                                lock (Messages) Messages.Add(data.ToString());
                            }
                            writer.WriteLine("250 ok");
                        }
                        writer.WriteLine("221 bye");
                    }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        public void Dispose() => listener.Stop();
    }

    public class MailTests
    {
        /// <summary>
        /// Opens the send dialog, types the address and name, clicks Send and runs check while the
        /// dialog is still up, with its notes recorded.
        /// </summary>
        private static void SendFromDialog(Game game, string address, string name, Action<Form, RecordingNotifyUser> check)
        {
            Use.WhileModal(() => game.Menu("menuItem_SendPuzzle").PerformClick(), dialog =>
            {
                RecordingNotifyUser notes = Use.Record(dialog);
                Use.Get<TextBox>(dialog, "txtBox_destMail").Text = address;
                Use.Get<TextBox>(dialog, "txtBox_Name").Text = name;
                Use.Click(dialog, "btn_Send_Click");
                check(dialog, notes);
            });
        }

        private static SmtpListener Listen()
        {
            var smtp = new SmtpListener();
            Properties.Settings settings = Properties.Settings.Default;
            // These settings change the shared default instance, so they point every later send in
            // the same process at this listener.
            settings["SmtpHost"] = "127.0.0.1";
            settings["SmtpPort"] = smtp.Port;
            settings["SmtpEnableSsl"] = false;
            return smtp;
        }

        [Fact]
        public void SendPuzzleByMailDeliversSubjectBodyAndPuzzle()
        {
            using (SmtpListener smtp = Listen())
            using (var game = new Game())
            {
                // An empty name makes the subject say "A friend of yours".
                foreach (string name in new[] { "Ana", "" })
                    SendFromDialog(game, "friend@example.org", name,
                        (dialog, notes) => Assert.Equal("Information: Mail sucessfully sent", notes.Last));

                Assert.Equal(2, smtp.Messages.Count);
                Assert.Contains("Subject: Ana sent a Sudoku challenge for you", smtp.Messages[0]);
                Assert.Contains("Subject: A friend of yours sent a Sudoku challenge for you", smtp.Messages[1]);
                string message = smtp.Messages[1];
                Assert.Contains("He/She is still working in the puzzle.", message);
                // The base64 body after the puzzle.sdk filename header must decode to the
                // puzzle.sdk file in the temp folder.
                Match attachment = Regex.Match(message, @"filename=puzzle\.sdk\s+([A-Za-z0-9+/=\s]+)");
                Assert.True(attachment.Success, message);
                Assert.Equal(File.ReadAllBytes(Path.GetTempPath() + "puzzle.sdk"), Convert.FromBase64String(attachment.Groups[1].Value));
            }
        }

        [Fact]
        public void MalformedAddressIsReportedAndNothingSent()
        {
            using (SmtpListener smtp = Listen())
            using (var game = new Game())
            {
                // An address without @ is reported as an error, the dialog stays open and the
                // listener receives nothing.
                SendFromDialog(game, "friend.example.org", "", (dialog, notes) =>
                {
                    Assert.StartsWith("Error: Error sending mail - ", notes.Last);
                    Assert.True(dialog.Visible);
                });
                Assert.Empty(smtp.Messages);
            }
        }
    }
}
