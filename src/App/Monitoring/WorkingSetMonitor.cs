/*
 * Logs the current process's working-set size at debug level about once a second on a background
 * thread until stopped. Start runs Run through the ThreadRunner base only when IsStarted reports
 * false. StopThread stops the base thread and sets a shared event so Run's pause ends early. Run
 * tags its log output and reads a working-set performance counter for the process by name.
 */
using EnterpriseDT.Util.Debug;
using System;
using System.Diagnostics;
using System.Text;
using System.Threading;
using ThreadRunners;

namespace App.Monitoring
{
    internal class WorkingSetMonitor : ThreadRunner
    {
        private Logger log;
        private ILogTag logTag;
        /// <summary>
        /// Set by StopThread so the one-second pause between samples ends at once instead of
        /// running its full length.
        /// </summary>
        private ManualResetEvent stopEvent;

        internal WorkingSetMonitor(ILogTag tag)
            : base("MetronomeThread")
        {
            log = Logger.GetLogger("MetronomeThread");
            stopEvent = new ManualResetEvent(false);
            logTag = tag;
        }

        internal void Start()
        {
            if (!IsStarted())
            {
                StartThread(new ThreadStart(Run));
            }
        }

        internal override void StopThread()
        {
            if (IsStarted())
            {
                base.StopThread();
            }
            stopEvent.Set();
        }

        private void Run()
        {
            try
            {
                Logger.SetTag(logTag);
                Process currentProcess = Process.GetCurrentProcess();
                using (PerformanceCounter counter = new PerformanceCounter("Process", "Working Set", currentProcess.ProcessName))
                {
                    while (IsStarted())
                    {
                        try
                        {
                            if (log.DebugEnabled)
                            {
                                // The counter is read only while debug logging is on, and its
                                // value is truncated to int.
                                int ws = (int)counter.NextValue();
                                StringBuilder sb = new StringBuilder("Working Set: ")
                                    .Append(ws);
                                log.Debug(sb.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed sample is logged, and the loop goes on to the next one.
                            log.Error("Error in MetronomeThread: " + ex.Message);
                        }
                        stopEvent.WaitOne(1000, false);
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("Metronome thread terminated: " + ex.Message);
            }
            finally
            {
                // Runs on every exit from Run, including when creating the counter throws.
                Logger.ClearTag();
            }
        }
    }

}
