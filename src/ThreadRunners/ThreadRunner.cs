using System.Threading;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Util.Debug;

namespace ThreadRunners
{
    /// <summary>
    /// Utility to run threads.
    /// </summary>
    internal class ThreadRunner
    {
        /// <summary>Log.</summary>
        private Logger log = Logger.GetLogger("ThreadRunner");

        /// <summary>Our name.</summary>
        private string name;

        /// <summary>The current running thread.</summary>
        private Thread running;

        /// <summary>The stopped thread.</summary>
        private Thread stopped;

        /// <summary>
        /// Make it clear this needs subclassing to make any sense.
        /// </summary>
        /// 
        /// <param name="name">The name to label the thread.</param>
        protected ThreadRunner(string name)
        {
            this.name = name;
        }

        /// <summary>
        /// Starts the thread.
        /// </summary>
        protected virtual void StartThread(ThreadStart starter)
        {
            if (running != null)
            {
                throw new ThreadRunnerException("Thread already started");
            }

            log.Debug("Starting {0}", name);

            running = new Thread(starter);
            stopped = null;
            running.Start();
        }

        /// <summary>
        /// Checks whether the thread is running.
        /// </summary>
        /// 
        /// <returns>
        /// true if the thread is running; false if not.
        /// </returns>
        internal virtual bool IsStarted()
        {
            return running != null;
        }

        /// <summary>
        /// Checks whether stop has been signalled.
        /// </summary>
        /// 
        /// <returns>
        /// true if stop has been signalled; false if not.
        /// </returns>
        internal virtual bool IsStopping()
        {
            return stopped != null;
        }

        /// <summary>
        /// Signals stop.
        /// </summary>
        internal virtual void StopThread()
        {
            if (stopped != null)
            {
                throw new ThreadRunnerException("Thread already stopped");
            }

            if (running == null)
            {
                throw new ThreadRunnerException("Thread not running");
            }

            log.Debug("Stopping {0}", name);

            // Needs to be stopped
            stopped = running;
            running = null;
        }

        /// <summary>
        /// Wait for the thread to finish.
        /// </summary>
        internal virtual void WaitForExit()
        {
            if (running != null)
            {
                throw new ThreadRunnerException("Thread not stopped");
            }

            if (stopped == null)
            {
                throw new ThreadRunnerException("Thread not started");
            }

            log.Debug("Waiting for {0} to finish", name);
            stopped.Join();
            stopped = null;
            log.Debug("{0} finished", name);
        }
    }
}
