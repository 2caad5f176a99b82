/*
 * Accepts incoming TCP connections asynchronously and passes each accepted socket, once configured
 * and screened, to a subclass's HandleConnection. BeginAcceptSocket starts an accept and passes
 * the listening socket along as state. OnAccept runs when the accept completes: it starts the next
 * accept while the listener is still listening, finishes this accept, then calls CheckIPFilter,
 * which applies the site's IP filter and auto-bans and closes rejected sockets. Sockets that pass
 * get timeouts and buffer sizes before hand-off. CloseSocket nulls the caller's reference, and
 * OnAccept treats a null socket as a rejected or failed connection.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Net;

using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.FtpServer.Core;
using Licensing.Activation;
using Listening;
using SessionLogging;
using UserAccounts;

namespace FtpServer.Listeners
{
	/// <summary>
	/// Implements a socket listener that accepts connections and hands
	/// the underlying socket to <code>HandleConnection</code>.
	/// </summary>
	internal abstract class SocketListener
	{
		/// <summary>
		/// Shared by every callback of this listener; lines it writes during OnAccept carry the
		/// session log tag set there.
		/// </summary>
		private Logger log = Logger.GetLogger("SocketListener");
		internal static int DefaultBacklog = 200;
		protected Site site;
		/// <summary>
		/// The constructor always replaces this initial value with its argument, so DefaultBacklog
		/// only matters to callers that pass it in.
		/// </summary>
		protected int backlog = DefaultBacklog;
		protected int port;
		/// <summary>
		/// Read here to refuse port changes while listening and to decide whether OnAccept starts
		/// another accept; this class never sets it.
		/// </summary>
		protected bool isListening;

		internal abstract void Start();
		protected abstract ILogTag GetLogTag();
		/// <summary>
		/// Receives a connected socket that has passed the IP filter and auto-ban checks, with
		/// alwaysAllowed true when the filter matched an AllowAlways rule.
		/// </summary>
		protected abstract void HandleConnection(Socket sock, bool alwaysAllowed, ILogTag logTag);
		internal abstract void Close();

		/// <summary>
		/// Creates the socket listener.
		/// </summary>
		/// <param name="site"></param>
		/// <param name="backlog"></param>
		internal SocketListener(Site site, int backlog)
		{
			this.site = site;
			this.backlog = backlog;
		}

		internal Site Site
		{
			get { return site; }
		}

		/// <summary>
		/// Null by default, so the IP filter is queried without a user ID unless a subclass
		/// supplies a user.
		/// </summary>
		protected virtual UserAccountBase User
		{
			get { return null; }
		}

		internal int GetPort()
		{
			return port;
		}

		/// <param name="value"></param>
		internal void SetPort(int value)
		{
			if (isListening)
				throw new ServerErrorException(
					"Cannot change port while socket-listener is listening.");

			port = value;
		}

		public bool IsListening()
		{
			return isListening;
		}

		protected void BeginAcceptSocket(Socket sock)
		{
			log.Debug("BeginAccept (port " + port + ")");
			// The listening socket travels as the async state, which is how OnAccept finds the
			// socket whose accept it must finish and restart.
			sock.BeginAccept(new AsyncCallback(OnAccept), sock);
		}

		/// <summary>
		/// Failures are logged and swallowed, so a listener whose socket was closed stops accepting
		/// instead of throwing from the callback.
		/// </summary>
		protected void TryBeginAccept(Socket sock)
		{
			try
			{
				BeginAcceptSocket(sock);
			}
			catch (Exception e)
			{
				log.Warn("BeginAccept failed: " + e.Message);
			}
		}

		protected virtual void OnAccept(IAsyncResult ar)
		{
			try
			{
				// GetLogTag must return a SessionLogTag or this cast throws into the outer catch;
				// the tag labels log lines on this thread until the finally clears it.
				SessionLogTag logTag = (SessionLogTag)GetLogTag();
				Logger.SetTag(logTag);
				if (log.DebugEnabled)
				{
					try
					{
						// Debug-only report of the activation state: a missing or invalid key is
						// logged as developer, a trial key with its expiry date, otherwise the key
						// owner's name; any failure here is ignored so it cannot stop the accept.
						ActivationKeyReader key = site.Server.GetConfig().MachineServerRow.GetActivationKey(site.Server.GetConfig().MachineID);
						String pr = "";
						if (key == null || !key.IsValid())
							pr = "developer";
						else if (key.IsTrial())
							pr = "trial - " + key.ExpiryDate.ToShortDateString();
						else
							pr = key.GetOwnerName();
						log.Debug("Accepted connection (PR={0})", pr);
					}
					catch
					{ }
				}
				Socket localSock = (Socket)ar.AsyncState;
				// Starting the next accept before EndAccept lets another client connect while this
				// one is still being set up; once listening stops, no further accept is started.
				if (isListening)
					TryBeginAccept(localSock);
				Socket sock = null;
				try
				{
					// On any failure below, sock ends up null, which makes the method return right
					// after the filter step.
					sock = localSock.EndAccept(ar);
					sock.NoDelay = true;
					logTag.SetRemoteEndPoint((IPEndPoint)sock.RemoteEndPoint);
				}
				catch (ObjectDisposedException)
				{
					log.Debug("EndAccept: socket closed.");
					CloseSocket(ref sock);
				}
				catch (SocketException ex)
				{
					// The two listed codes are logged as warnings about an abrupt close, any other
					// socket error as an error.
					if (ex.ErrorCode != 10053 && ex.ErrorCode != 10054)
						log.Error("Failed to accept on sock: {0} {1}",
							null, ex.ErrorCode, ex.Message);
					else
						log.Warn("EndAccept: connection abruptly closed: {0} {1}",
							null, ex.ErrorCode, ex.Message);
					CloseSocket(ref sock);
				}
				catch (Exception ex)
				{
					log.Error("Failed to accept on sock (port " + GetPort() + "): " + ex.Message);
					CloseSocket(ref sock);
				}
				
				// Stays true when the socket is null; otherwise CheckIPFilter replaces it with the
				// filter result.
				bool alwaysAllowed = true;
				if (sock != null)
					CheckIPFilter(ref sock, ref alwaysAllowed);
				if (sock == null)
				{
					log.Debug("Returning from OnAccept - no socket");
					return;
				}

				try
				{
					// set site-level socket-operation timeout
					int timeout = site.Configuration.TimeoutStalled;
					// A zero or negative stalled timeout leaves the socket's default timeouts in
					// place.
					if (sock != null && timeout > 0)
					{
						try
						{
							sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, timeout);
							sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, timeout);
						}
						catch (Exception e)
						{
							log.Warn("Failed to set socket timeout: " + e.Message);
						}
					}
					try
					{
						// Faster file downloads
						sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveBuffer, 65536);
						sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendBuffer, 65536);
					}
					catch (Exception e)
					{
						log.Warn("Failed to set socket buffers: " + e.Message);
					}

					// A peer that disconnected during setup is closed here rather than handed on.
					if (!sock.Connected)
					{
						CloseSocket(ref sock);
						return;
					}

					// From here the subclass owns the socket; an ObjectDisposedException is
					// expected if the listener was closed in the meantime and is logged at debug
					// level only.
					HandleConnection(sock, alwaysAllowed, logTag);
				}
				catch (ObjectDisposedException)
				{
					// the listener might have been closed by main thread
					log.Debug("Object already disposed");
				}
				catch (Exception e)
				{
					if (log.IsEnabledFor(Level.ALL))
						log.Error("OnConnected failed", e);
					else
						log.Error("OnConnected failed: " + e.Message);
				}
			}
			catch (Exception e)
			{
				log.Error("Exception in SocketListener.OnAccept", e);
			}
			finally
			{
				// Runs on every exit path, including the early returns, so the session tag does
				// not stay on a thread that serves a later callback.
				Logger.ClearTag();
			}
		}

		/// <summary>
		/// On rejection or error the socket is closed and sock becomes null through the ref
		/// parameter, which is the only signal OnAccept checks.
		/// </summary>
		private void CheckIPFilter(ref Socket sock, ref bool alwaysAllowed)
		{
			alwaysAllowed = true;

			// see if this specific connection should be blocked or not...
			// this also includes auto-banning
			try
			{
				IPEndPoint localep = (IPEndPoint)sock.LocalEndPoint;
				IPEndPoint remoteep = (IPEndPoint)sock.RemoteEndPoint;
				
				// filter check
				IPFilterAction action;
				// Reason is read inside the same lock as GetFilterAction, so the logged rule
				// matches this decision.
				lock (site.IPFilter)
				{
					action = site.IPFilter.GetFilterAction(remoteep.Address, User == null ? null : User.UserID);
					alwaysAllowed = (action == IPFilterAction.AllowAlways);

					// so why was the connection allowed or denied - for logging purposes
					if (action != IPFilterAction.Deny)
						log.Debug("Allowed connection on port {0} from {1} due to rule {2}",
							localep.Port, remoteep.Address, site.IPFilter.Reason);
					else
					{
						// tell the client we are blocking them :)
						try
						{
							// A short ASCII notice is sent before closing so the client sees why
							// it was dropped; a send failure is ignored.
							sock.Send(Encoding.ASCII.GetBytes("BLOCKED"));
						}
						catch (Exception e)
						{
							log.Debug("Could not send close-reason: " + e.Message);
						}

						// close the connection
						CloseSocket(ref sock);

						// update blocked-connection counter 
						if (this is ProtocolListener)
						{
							// Blocked connections are counted per protocol only for
							// ProtocolListener instances, using the protocol of that listener's
							// handler.
							MonitorProtocol protocol = ((ProtocolListener)this).GetHandler().GetProtocol();
							site.GetSiteMonitor().Increment(MonitorCounter.FilterBlocks, protocol);
						}

						log.Info("Denied connection on port {0} from {1} due to rule {2}",
							localep.Port, remoteep.Address, site.IPFilter.Reason);
						
						return;
					}
				}

				// check the current auto-bans 
				lock (site.AutoBanner)
				{
					// An AllowAlways match exempts the address from auto-ban checks; a plain Allow
					// still goes through them, so a filter-allowed address can be turned away
					// here.
					if (action == IPFilterAction.AllowAlways)
						log.Debug("Auto-banning disabled for {0} due to rule {1}",
							remoteep.Address, site.IPFilter.Reason);
					else if (!site.AutoBanner.IsAllowed(remoteep.Address))
					{
						CloseSocket(ref sock);

						// log the autoban
						log.Info("Denied connection on port {0} from {1} due to auto-ban",
							localep.Port, remoteep.Address);
						
						return;
					}
				}
			}
			catch (ObjectDisposedException)
			{
				log.Debug("EndAccept: socket closed.");
				CloseSocket(ref sock);
			}
			catch (SocketException ex)
			{
				if (ex.ErrorCode != 10053 && ex.ErrorCode != 10054)
					log.Error("Failed to accept on sock: {0} {1}",
						null, ex.ErrorCode, ex.Message);
				else
					log.Warn("EndAccept: connection abruptly closed: {0} {1}",
						null, ex.ErrorCode, ex.Message);
				CloseSocket(ref sock);
			}
			catch (Exception ex)
			{
				log.Error("Failed to accept on sock (port " + GetPort() + "): " + ex.Message);
				CloseSocket(ref sock);
			}
		}

		// Helper to close the socket
		private void CloseSocket(ref Socket sock)
		{
			try
			{
				if (sock != null)
					sock.Close();
			}
			catch (Exception)
			{
				// ignore
			}

			// The reference is nulled even when Close throws, so callers can rely on sock being
			// null after this call.
			sock = null;
		}
	}
}
