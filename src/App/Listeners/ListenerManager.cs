namespace App.Listeners
{
    #region Using Directives

    using System;
    using System.Collections;
    using System.Collections.Generic;

    using EnterpriseDT.Util.Debug;
    using EnterpriseDT.Net.FtpServer;
    using EnterpriseDT.Net.FtpServer.Core;

    using Listening;
    using ProtocolHandling;
    using EnterpriseDT.Util;

    #endregion

    /// <summary>
    /// Contains all the listeners of this server
    /// </summary>
    internal class ListenerManager : IEnumerable<ProtocolListener>
    {
        private static Logger log = Logger.GetLogger("ListenerManager");
        private List<ProtocolListener> allListeners = new List<ProtocolListener>();
        private Dictionary<ProtocolListener, ProtocolStatus> statuses = new Dictionary<ProtocolListener, ProtocolStatus>();

        internal void AddListener(ProtocolListener listener)
        {
            allListeners.Add(listener);
            statuses[listener] = listener.GetStatus();
        }

        /// <summary>
        /// Remove the specified listener from the list.
        /// If the listener is started it will be stopped.
        /// </summary>
        /// <param name="listener"></param>
        internal void RemoveListener(ProtocolListener listener)
        {
            if (listener.IsListening())
            {
                listener.Close();
            }
            allListeners.Remove(listener);
            statuses.Remove(listener);
        }

        internal int GetListenerCount()
        {
            return allListeners.Count;
        }

        /// <summary>
        /// Returns a reference to current <see cref="ProtocolListener"/> connection
        /// protocol statuses. 
        /// </summary>
        /// <returns>A <see cref="Dictionary&lt;ProtocolListener, ProtocolStatus&gt;"/>
        /// containing all <see cref="ProtocolListener"/> connection protocol statuses</returns>
        internal Dictionary<ProtocolListener, ProtocolStatus> GetStatuses()
        {
            return statuses;
        }

        /// <summary>
        /// Start listening on all the listeners
        /// </summary>
        internal void StartAll()
        {
            foreach (ProtocolListener listener in allListeners)
            {
                try
                {
                    if (!listener.IsListening())
                    {
                        log.Info("Starting listener: {0}",
                                 listener.Description);
                        listener.Start();
                    }
                    else
                    {
                        log.Info("Listener already started: {0}",
                                 listener.Description);
                    }
                }
                catch (Exception e)
                {
                    log.Error(e);
                }
            }
        }

        /// <summary>
        /// Stop listening on all the listeners
        /// </summary>
        internal void StopAll()
        {
            foreach (ProtocolListener listener in allListeners)
            {
                listener.Close();
            }
        }

        /// <summary>
        /// Remove all listeners from the list
        /// </summary>
        internal void RemoveAll()
        {
            allListeners.Clear();
            statuses.Clear();
        }

        internal void HandleSessionEvent(ProtocolHandler handler)
        {
        }

        internal void HandleIdleCheck(int value)
        {
        }

        /// <summary>
        /// Total number of connections of all registered <see cref="ProtocolListener"/>s.
        /// </summary>
        public int CountConnections()
        {
            int sum = 0;
            foreach (ProtocolListener l in allListeners)
            {
                sum += l.ConnectionCount();
            }
            return sum;
        }

        #region IEnumerable<ProtocolListener> Members


        public IEnumerator<ProtocolListener> GetEnumerator()
        {
            return allListeners.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return allListeners.GetEnumerator();
        }

        #endregion
    }
}
