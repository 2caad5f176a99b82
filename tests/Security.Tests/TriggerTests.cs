/*
 * Starts a Server from a fresh database with FTP enabled on both the default and the admin site,
 * and registers Recorder as a trigger plug-in. The test then logs in and quits on the admin site
 * and uploads 5 bytes on the default site. It checks that the upload event reached Recorder with
 * its byte count, and that every recorded event carries the default site's ID.
 */
using System;
using System.Collections.Generic;
using System.IO;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Trigger;
using Xunit;

namespace Security.Tests
{
    public class TriggerTests
    {
        // A trigger plug-in loaded from this assembly by its PlugIn row.
        public class Recorder : Trigger
        {
            /// <summary>
            /// The list is static because the server builds the plug-in itself from the PlugIn row,
            /// so the test never holds the instance. The lock on both sides covers events added
            /// from server threads while the test reads them.
            /// </summary>
            internal static readonly List<TriggerEvent> Events = new List<TriggerEvent>();

            public override void OnTriggerEvent(TriggerEvent eventInfo)
            {
                lock (Events)
                    Events.Add(eventInfo);
            }
        }

        [Fact]
        public void OnlyTheRegisteredSitesEventsReachTriggers()
        {
            int port = FtpSessionTests.FreePort(), adminPort = FtpSessionTests.FreePort();
            string file = FtpSessionTests.CreateDatabase(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), SystemGuids.DefaultSite, SystemGuids.AdminSite);
            FtpSessionTests.Execute(file, "UPDATE [Site] SET [FTPEnabled] = 1, [SFTPEnabled] = 0, [PortFTP] = @p0 WHERE [SiteID] = @p1", port, SystemGuids.DefaultSite);
            FtpSessionTests.Execute(file, "UPDATE [Site] SET [FTPEnabled] = 1, [SFTPEnabled] = 0, [PortFTP] = @p0 WHERE [SiteID] = @p1", adminPort, SystemGuids.AdminSite);
            FtpSessionTests.Execute(file, "UPDATE [Version] SET [Edition] = @p0", 3);
            // The row points the server at Recorder by full type name and by this test assembly's
            // file path.
            FtpSessionTests.Execute(file, "INSERT INTO [PlugIn] ([PlugInID], [Name], [PlugInTypeID], [ClassName], [AssemblyPath], [System]) VALUES (@p0, 'Recorder', @p1, @p2, @p3, 0)",
                Guid.NewGuid(), 4, typeof(Recorder).FullName, typeof(Recorder).Assembly.Location);
            Server server = new Server(file, "machine-1");
            server.Start();
            try
            {
                byte[] received;
                // The admin-site session exists only so that, if any of its events reached a
                // trigger, the SiteID check below would fail.
                using (FtpSessionTests.Client client = new FtpSessionTests.Client(adminPort).Login())
                    Assert.Equal("221 Goodbye.", client.Send("QUIT"));
                using (FtpSessionTests.Client client = new FtpSessionTests.Client(port).Login())
                    Assert.StartsWith("226 ", client.Transfer("STOR t.txt", new byte[5], out received));
            }
            finally
            {
                // Stopping in finally releases both listening ports even when an assertion above
                // fails.
                server.Stop();
            }
            lock (Recorder.Events)
            {
                Assert.Contains(Recorder.Events, e => e.EventType == TriggerEventType.Upload && e.BytesTransferred == 5);
                // Every recorded event, not just the upload, must come from the default site.
                Assert.All(Recorder.Events, e => Assert.Equal(SystemGuids.DefaultSite, e.Session.SiteID));
            }
        }
    }
}
