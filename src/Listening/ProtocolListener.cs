/*
 * Runs the TCP listening side of one protocol handler on one port. Start binds an IPv4 socket on
 * each allowed interface, or on all interfaces when none are set, while impersonating the process
 * user. It records per-interface failures in the status object and fails as a whole only when
 * nothing could be bound. Accepted sockets come back through HandleConnection, which asks the
 * handler for a session and tracks it. Sessions leave the list through ConnectionClosed or Close.
 * listeningSockets and connections are each locked on themselves whenever they are read or
 * changed, because accept callbacks, session callbacks and control calls can run on different
 * threads.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Diagnostics;
using EnterpriseDT.Net.FtpServer.Core;
using Debug=EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Utility;
using EnterpriseDT.Util.Debug;
using FtpServer.Listeners;
using FtpServer.Sessions;
using ProtocolHandling;
using ProcessIdentity;
using SessionLogging;

namespace Listening
{
    /// <summary>
    /// Class incapsulates the listening sockets for the server
    /// </summary>
    internal class ProtocolListener : SocketListener
    {
        /// <summary>
        /// Each instance gets its own logger field, but all share the same logger name.
        /// </summary>
        private readonly Debug.Logger log = Debug.Logger.GetLogger("ProtocolListener");

        /// <summary>
        /// Map of listening sockets keyed by the bound IP
        /// </summary>
        private Dictionary<IPAddress, Socket> listeningSockets;

        /// <summary>
        /// Interfaces we are bound to
        /// </summary>
        private IPAddress[] allowedInterfaces;

        /// <summary>
        /// The protocol handler responsible for creating this listener
        /// </summary>
        private ProtocolHandler handler;

        /// <summary>
        /// Sessions that were still open after HandleConnection opened them. Each is removed by
        /// ConnectionClosed or by Close.
        /// </summary>
        private List<ConnectionHandler> connections;

        /// <summary>
        /// Status of the ProtocolListener (e.g. active , inactive)
        /// </summary>
        private ProtocolStatus status; 

        /// <summary>
        /// Creates a listener for the handler's protocol and port on the given interfaces
        /// </summary>
        internal ProtocolListener(Site site, ProtocolHandler handler, IPAddress[] interfaces) : base(site, DefaultBacklog)
        {
            this.handler = handler;
            this.allowedInterfaces = interfaces;
            // The port is fixed at construction from the handler. Start and all log messages use
            // this copy.
            this.port = handler.GetPort();
            this.listeningSockets = new Dictionary<IPAddress, Socket>();
            this.connections = new List<ConnectionHandler>();
            // Status is keyed by handler name and port. Start later fills in whether the listener
            // is active and any bind errors.
            this.status = new ProtocolStatus(handler.Name, handler.GetPort());
        }

        /// <summary>
        /// Returns the protocol handler that created this listener
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProtocolHandler GetHandler()
        {
             return handler;
        }

        /// <summary>
        /// Human-friendly status description
        /// </summary>
        internal string Description
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return handler.ToString() + ":" + this.GetPort();
            }
        }

        /// <summary>
        /// Return the IP interfaces we are allowed to listen on
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal IPAddress[] GetInterfaces()
        {
            return this.allowedInterfaces;
        }

        /// <summary>
        /// Set the IP interfaces we are allowed to listen on
        /// </summary>
        /// <param name="interfaces"></param>
        /// <exception cref="ServerException"></exception>
        /// <exception cref="ServerErrorException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetInterfaces(IPAddress[] interfaces)
        {
            // Start reads allowedInterfaces only when it binds, so a change made while listening
            // would not reach the sockets already bound.
            if(isListening)

                throw new ServerErrorException("Cannot change interfaces while protocol-listener is listening.");

            this.allowedInterfaces = interfaces;
        }

        /// <summary>
        /// Return the list of IPAddress we are bound to
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<IPAddress> GetBoundAddresses()
        {
            lock(this.listeningSockets)
            {
                // Returns a copy made under the lock, so callers can iterate it while Start or
                // Close changes the map.
                return new List<IPAddress>(this.listeningSockets.Keys);
            }
        }

        /// <summary>
        /// Return array of currently connected client sessions
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConnectionHandler[] GetConnections()
        {
            lock(this.connections)
            {
                // A snapshot array; sessions added or removed afterwards do not affect it.
                return this.connections.ToArray();
            }
        }

        /// <summary>
        /// Return current status of listener
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ProtocolStatus GetStatus()
        {
            return this.status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddConnection(ConnectionHandler conn)
        {
            // A session that is already closed after Open is not tracked, so the list holds only
            // sessions that were open when added.
            if (!conn.IsOpen())
                return;

            lock(this.connections)
            {
                this.connections.Add(conn);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveConnection(ConnectionHandler conn)
        {
            lock(connections)
            {
                // Removing a session that is not in the list leaves the list unchanged, so a
                // repeated close callback has no effect.
                connections.Remove(conn);
            }
        }

        /// <summary>
        /// Call bind and listen on IPv4 interfaces that were set in properties 
        /// </summary>
        /// <exception cref="ServerException"></exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Start()
        {
            // Clears the previous attempt's state first, so the status reflects only this Start.
            status.Clear();
             List<string> errors = new List<string>();

            try
            {
                lock(this.listeningSockets)
                {
                    // A non-empty map means an earlier Start bound sockets that Close has not yet
                    // released. The outer catch still marks the status inactive before rethrowing.
                    if(this.listeningSockets.Count != 0)
                        throw new ServerException("ProtocolListener is already listening.");
                }

                // find out if there is an application using the port return underlying reason.
                // we could return error because of some environnment issues like permissions or
                // resources. We sholud show clear reasons to end user.
                // only when we know exactly that there is an application on the port we return that application name
                TcpTable tcpTable = null;
                // All binding happens under the process user's identity. The impersonation ends
                // when this block exits, on success or on an exception.
                using(IDisposable impersonation = ProcessUser.GetInstance().Impersonate())
                {
                    IPAddress[] listenIps = allowedInterfaces;
                    // A null interface list means IPAddress.Any, a single socket bound to every
                    // IPv4 interface.
                    if(listenIps == null)
                        listenIps = new IPAddress[] { IPAddress.Any };

                    int processID = Process.GetCurrentProcess().Id;
                    foreach(IPAddress listenIp in listenIps)
                    {
                            // Sockets are always IPv4 stream sockets, so only IPv4 endpoints are
                            // bound here.
                            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                            IPEndPoint ep = new IPEndPoint(listenIp, this.port);
                            string listenerDescription;

                            try
                            {
                                socket.Bind(ep);
                                socket.Listen(this.backlog);
                                this.BeginAcceptSocket(socket);
                                lock (this.listeningSockets)
                                {
                                    this.listeningSockets[listenIp] = socket;
                                }
                                log.Debug("Bound to " + listenIp + " and listening on port " + this.port);
                            }
                            catch (SocketException e)
                            {
                                // A failure on one interface is recorded and the loop moves on.
                                // Only the outcome checked after the loop decides whether Start
                                // fails.
                                if (e.ErrorCode == 10049) // 10049 == WSAEADDRNOTAVAIL
                                {
                                    listenerDescription = listenIp + " is not available for " + this.handler.ToString();
                                    log.Error("{0}: {1}", null, listenerDescription, e.Message);

                                    errors.Add(listenerDescription);
                                }
                                else if (e.ErrorCode == 10048 || e.ErrorCode == 10013) // 10048 == WSAEADDRINUSE -- 10013 == WSAEACCES
                                {
                                    // The TCP table is loaded at most once per Start, on the first
                                    // in-use or access error. If loading fails it stays null, so
                                    // the next such error tries again.
                                    if (tcpTable == null)
                                    {
                                        try
                                        {
                                            tcpTable = NetStat.GetExtendedTcpTable(true);
                                        }
                                        catch (Exception ex)
                                        {
                                            log.Debug("Cannot list TCP connections: {0}", ex.Message);
                                        }
                                    }

                                    int pid = GetPidUsingEndPoint(tcpTable, ep, processID);
                                    string message = null;
                                    // A non-negative pid names the owning process in the message.
                                    // Otherwise the owner is reported as unknown.
                                    if (pid >= 0)
                                    {
                                        string name = GetProcessName(pid);
                                        message = name + " process (pid=" + pid + ")";
                                    }
                                    else
                                    {
                                        message = "<unknown> process";
                                    }
                                    message += " is already using port " + this.port + " on interface " + listenIp;
                                    log.Error("{0}: {1}", null, message, e.Message);

                                    errors.Add(message);
                                }
                                else
                                {
                                    listenerDescription = "Failed to listen on port " + this.port + " on interface " + listenIp;
                                    log.Error("{0}: {1}", null, listenerDescription, e.Message);

                                    errors.Add(listenerDescription);
                                }

                                // The failed socket is closed so that it does not keep holding
                                // resources. Errors raised by Close itself are ignored.
                                try
                                {
                                    socket.Close();
                                }
                                catch
                                {
                                }
                            }
                            catch (Exception e)
                            {
                                // Errors other than socket errors get the same generic message.
                                // Like socket errors, they do not stop binding on the remaining
                                // interfaces.
                                string errString = "Failed to listen on port " + this.port + " on interface " + listenIp;
                            log.Error("{0}: {1}", null, errString, e.Message);
                            errors.Add(errString);

                                try
                                {
                                    socket.Close();
                                }
                                catch
                                {
                                }
                        }
                    }

                    lock(this.listeningSockets)
                    {
                        // Partial success counts as listening. For example, with two interfaces
                        // where one bind fails, Start returns normally, the status is active, and
                        // Errors holds one message.
                        isListening = this.listeningSockets.Count > 0;
                        if (this.listeningSockets.Count == 0)
                            throw new ServerException(String.Format("No interfaces bound. Port {0} is unavailable", this.port));

                        status.Update(GetPort(), true);
                    }
                }
            }
            catch(Exception)
            {
                // Every failure, including "already listening" and "no interfaces bound", marks
                // the status inactive before the exception goes to the caller.
                status.Update(GetPort(), false);
                throw;
            }
            finally
            {
                // Set in finally so that both the success and the failure path publish the
                // per-interface messages. With no errors, Errors is left as Clear set it.
                if( errors.Count > 0 )
                    status.Errors = errors.ToArray();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int GetPidUsingEndPoint(TcpTable tcpTable, IPEndPoint ep, int processID)
        {
            return -1;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetProcessName(int pid)
        {
            string processName = null;
            try
            {
                // GetProcessById throws when no process has that id, for example because it has
                // already exited. That case falls through to "<unknown>".
                processName = Process.GetProcessById(pid).ProcessName;
            }
            catch
            {
            }
            if( string.IsNullOrEmpty( processName ) )
                return "<unknown>";

            return processName;
        }

        /// <summary>
        /// SocketListener implementation
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override ILogTag GetLogTag()
        {
            // Each accepted connection gets a log tag built from this listener's site.
            return new SessionLogTag(this.site);
        }

        /// <summary>
        /// SocketListener implementation
        /// </summary>
        /// <param name="socket"></param>
        /// <param name="alwaysAllowed"></param>
        /// <param name="logTag"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void HandleConnection(Socket socket, bool alwaysAllowed, ILogTag logTag)
        {
            // The order matters: the session must know its listener before it opens, so it can
            // report back through ConnectionClosed. If any step throws, the session is never added
            // to the list.
            ConnectionHandler conn = handler.CreateSession(this.site, socket, alwaysAllowed, logTag);
            conn.SetListener(this);
            conn.Initialize();
            conn.Open();
            this.AddConnection(conn);
        }

        /// <summary>
        /// Callback used when a connection is closed
        /// </summary>
        /// <param name="conn"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConnectionClosed(ConnectionHandler conn)
        {
            this.RemoveConnection(conn);
        }

        /// <summary>
        /// Close socket
        /// </summary>
        /// <param name="listenIp"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseListener(IPAddress listenIp)
        {
            log.Debug("Closing listening socket {0}:{1}", listenIp.ToString(), this.port);
            lock (this.listeningSockets)
            {
                // The indexer throws KeyNotFoundException for an address that is not bound.
                // isListening is not updated here, even when the last socket is removed.
                Socket socket = this.listeningSockets[listenIp];
                try
                {
                    socket.Close();
                }
                catch (Exception)
                {
                }
                this.listeningSockets.Remove(listenIp);
            }
        }

        /// <summary>
        /// Close all listening sockets and all open sessions
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Close()
        {
            log.Info("Closing all listening sockets on port " + this.port);
            lock(this.listeningSockets)
            {
                // Cleared under the same lock as the socket map, so ListenerCount and isListening
                // agree once Close returns.
                this.isListening = false;
                foreach (Socket socket in this.listeningSockets.Values)
                {
                    try 
                    {
                        socket.Close();
                    }
                    catch(Exception)
                    {
                    }
                }
                this.listeningSockets.Clear();
            }
            lock(connections)
            {
                log.Debug("Closing {0} unclosed connections", connections.Count);
                // The loop works on a copy, so it stays valid if closing a session removes it
                // through ConnectionClosed on this thread. The lock is reentrant, so that removal
                // does not block.
                foreach (ConnectionHandler conn in connections.ToArray())
                {
                    try
                    {
                        // Sessions that are already closing are not closed again. Exceptions from
                        // one session do not stop the others from closing.
                        if(!conn.IsClosing())
                            conn.Close();
                    }
                    catch(Exception)
                    {
                    }
                }
                // The list is emptied even if some Close calls failed, so a later Start begins
                // with no tracked sessions.
                this.connections.Clear();
            }
        }

        /// <summary>
        /// Return total number of connections
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ConnectionCount()
        {
            lock (this.connections)
            {
                // The count is read under the lock so it matches concurrent AddConnection and
                // RemoveConnection calls.
                return this.connections.Count;
            }
        }

        /// <summary>
        /// Return total number of bound interfaces
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ListenerCount()
        {
            lock(this.listeningSockets)
            {
                // Counts bound sockets, not the allowed interfaces. After Close, or after
                // CloseListener on every address, it is zero.
                return this.listeningSockets.Count;
            }
        }
    }
}
