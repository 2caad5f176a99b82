/*
 * E-mail notification is checked against a minimal SMTP listener on a loopback socket.
 * ReceiveSubjects accepts one connection, answers each command with a fixed reply and collects the
 * Subject headers of the message data, which both tests compare with what they expect. One test
 * goes through a running FTP server and its e-mail plug-in. The other drives EmailProcessor
 * directly, to check that Dispose does not drop a message queued just before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using EnterpriseDT.Net.FtpServer.Core;
using Xunit;

namespace Security.Tests
{
    public class EmailTriggerTests
    {
        // The e-mail plug-in row of create_100.sql, configured to mail uploads to an SMTP listener on a loopback
        // socket: alice's FTP login and upload bring one message, for the upload; the login before it (not configured) none.
        [Fact]
        public void ConfiguredEventIsMailedAndOthersAreNot()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the plug-in settings.
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            int port = FtpSessionTests.FreePort();
            string file = FtpSessionTests.CreateDatabase(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), SystemGuids.DefaultSite);
            FtpSessionTests.Execute(file, "UPDATE [Site] SET [PortFTP] = @p0, [SFTPEnabled] = 0", port);
            // The plug-in configuration is newline-separated key=value text, and Events lists only
            // Upload.
            FtpSessionTests.Execute(file, "UPDATE [PlugIn] SET [Configuration] = @p0 WHERE [PlugInID] = @p1",
                "SmtpServer=127.0.0.1\nSmtpPort=" + ((IPEndPoint)smtp.LocalEndpoint).Port + "\nFrom=server@localhost\nTo=admin@localhost\nEvents=Upload", SystemGuids.EmailPlugIn);
            Server server = new Server(file, "machine-1");
            server.Start();
            try
            {
                byte[] received;
                // Login asserts the 230 reply itself, so the session is already authenticated
                // before the upload.
                using (FtpSessionTests.Client client = new FtpSessionTests.Client(port).Login())
                    Assert.StartsWith("226 ", client.Transfer("STOR a.txt", new byte[] { 1 }, out received));
                // The subject names the user and the uploaded file's virtual path under /Root.
                Assert.Equal(new[] { "Upload by alice: /Root/alice/a.txt" }, ReceiveSubjects(smtp));
            }
            finally
            {
                smtp.Stop();
                server.Stop();
            }
        }

        // A message queued while the worker waits idle (after a first message failed: no server) is still sent
        // when Dispose follows at once: Dispose waits for it.
        [Fact]
        public void DisposeSendsTheMessageQueuedJustBefore()
        {
            TcpListener smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            try
            {
                Email.EmailProcessor processor = new Email.EmailProcessor(new EnterpriseDT.Util.Debug.LogTag("Test"));
                processor.EmailConfig = new Notification.NotificationInfo();
                processor.QueueMessage(new System.Net.Mail.MailMessage("server@localhost", "admin@localhost", "first", "body"));
                // The pause gives the worker time to attempt the first message and go idle before
                // the configuration changes.
                Thread.Sleep(200);
                processor.EmailConfig = new Notification.NotificationInfo { SmtpServer = "127.0.0.1", SmtpPort = ((IPEndPoint)smtp.LocalEndpoint).Port };
                // The listener runs on its own long-running task before the message is queued, so
                // a server is accepting when the processor connects during Dispose.
                Task<List<string>> received = Task.Factory.StartNew(() => ReceiveSubjects(smtp), TaskCreationOptions.LongRunning);
                processor.QueueMessage(new System.Net.Mail.MailMessage("server@localhost", "admin@localhost", "last", "body"));
                processor.Dispose();
                // Only last is expected, so the failed first message is not sent again once a
                // server exists.
                Assert.Equal(new[] { "last" }, received.Result);
            }
            finally
            {
                smtp.Stop();
            }
        }

        // Serves one SMTP connection and returns the subjects of the messages sent on it.
        private static List<string> ReceiveSubjects(TcpListener smtp)
        {
            // Accepting waits at most ten seconds, so a processor that never connects fails the
            // assert instead of hanging the test.
            Task<TcpClient> accept = smtp.AcceptTcpClientAsync();
            Assert.True(accept.Wait(10000));
            List<string> subjects = new List<string>();
            using (TcpClient connection = accept.Result)
            {
                connection.ReceiveTimeout = 10000;
                StreamReader reader = new StreamReader(connection.GetStream());
                // SMTP lines end in CRLF, and each reply is flushed at once because the client
                // waits for it before it sends more.
                StreamWriter writer = new StreamWriter(connection.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 localhost");
                // While data is true, lines are message content and get no reply. DATA gets 354
                // and sets the flag, "." clears it and gets 250 for the message, and every other
                // command, such as EHLO, MAIL and RCPT, gets 250.
                bool data = false;
                string line;
                // The loop ends at QUIT, which gets no reply, or when the client closes the
                // connection; the using then closes this end.
                while ((line = reader.ReadLine()) != null && !line.StartsWith("QUIT"))
                {
                    // Substring(9) drops "Subject: ", which is nine characters long, leaving only
                    // the subject text.
                    if (data && line.StartsWith("Subject: "))
                        subjects.Add(line.Substring(9));
                    else if (data && line == ".")
                        data = false;
                    if (!data)
                        writer.WriteLine(line.StartsWith("DATA") ? "354 Go ahead" : "250 OK");
                    data |= line.StartsWith("DATA");
                }
            }
            return subjects;
        }
    }
}
