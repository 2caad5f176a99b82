/*
 * Runs a background loop that hands one shared timestamp to each registered SiteMonitor through
 * its RollWindow. Start launches Run through the base StartThread. AddMonitor and RemoveMonitor
 * change the list under the same lock the loop holds while polling. StopThread ends the current
 * wait early, and Run keeps logTag as its log tag until it exits.
 */
namespace App.Monitoring
{
    using EnterpriseDT.Util.Debug;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading;

    internal class ServerMonitor : ThreadRunners.ThreadRunner
    {
        public const int PollIntervalMs = 0x1388;
        private static EnterpriseDT.Util.Debug.Logger log;
        private List<SiteMonitoring.SiteMonitor> monitors;
        private DateTime lastPollTime;
        private EnterpriseDT.Util.Debug.ILogTag logTag;
        private AutoResetEvent wakeEvent;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServerMonitor(EnterpriseDT.Util.Debug.ILogTag tag) : base("ServerMonitor")
        {
            this.monitors = new List<SiteMonitoring.SiteMonitor>();
            // Created signalled, so the first WaitOne returns at once and the first poll runs as
            // soon as Run starts, not 5000 ms (0x1388) later.
            this.wakeEvent = new AutoResetEvent(true);
            this.logTag = tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMonitor(SiteMonitoring.SiteMonitor monitor)
        {
            lock (this.monitors)
            {
                log.Debug("Adding monitor for site {0}", new object[] { monitor.SiteID });
                this.monitors.Add(monitor);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveMonitor(SiteMonitoring.SiteMonitor monitor)
        {
            lock (this.monitors)
            {
                log.Debug("Removing monitor for site {0}", new object[] { monitor.SiteID });
                this.monitors.Remove(monitor);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Start()
        {
            base.StartThread(new ThreadStart(this.Run));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void StopThread()
        {
            base.StopThread();
            // Setting the event after the base stop cuts the wait short; the second IsStarted
            // check in Run then leaves the loop without another poll.
            this.wakeEvent.Set();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Run()
        {
            try
            {
                EnterpriseDT.Util.Debug.Logger.SetTag(this.logTag);
                while (this.IsStarted())
                {
                    this.wakeEvent.WaitOne(PollIntervalMs, false);
                    if (!this.IsStarted())
                    {
                        break;
                    }
                    // Every monitor in one pass receives this same time.
                    this.lastPollTime = DateTime.Now;
                    // AddMonitor and RemoveMonitor wait until the pass ends. An exception from any
                    // monitor leaves the whole loop, is logged below and stops polling for all
                    // sites.
                    lock (this.monitors)
                    {
                        foreach (SiteMonitoring.SiteMonitor monitor in this.monitors)
                        {
                            monitor.RollWindow(this.lastPollTime);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                log.Error(exception);
            }
            log.Debug("Server monitor exiting");
            EnterpriseDT.Util.Debug.Logger.ClearTag();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ServerMonitor()
        {
            log = EnterpriseDT.Util.Debug.Logger.GetLogger("ServerMonitor");
        }
    }
}
