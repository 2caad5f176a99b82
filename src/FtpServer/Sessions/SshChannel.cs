using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

using EnterpriseDT.Util.Debug;

namespace FtpServer.Sessions
{
	/// <summary>
	/// One session channel of an SshSession (RFC 4254 section 5). Data from the client is queued
	/// for the channel's worker thread (SFTP or SCP), which reads it with Read and gives window
	/// back as it goes; Write sends within the client's window, waiting for WINDOW_ADJUST.
	/// </summary>
	internal class SshChannel
	{
		private static Logger log = Logger.GetLogger("SshChannel");

		internal const int LocalWindow = 0x200000;
		internal const int LocalMaxPacket = 0x8000;

		private readonly SshSession owner;
		private readonly Queue<byte[]> input = new Queue<byte[]>();
		private int inputOffset;
		private bool eof;
		private bool aborted;
		private bool closed;
		private int consumed;
		private uint remoteWindow;
		private readonly int remoteMaxPacket;

		internal SshChannel(SshSession owner, int localId, int remoteId, uint window, int maxPacket)
		{
			this.owner = owner;
			LocalId = localId;
			RemoteId = remoteId;
			remoteWindow = window;
			remoteMaxPacket = Math.Max(1024, Math.Min(maxPacket, LocalMaxPacket));
			ExitStatus = -1;
		}

		internal int LocalId { get; private set; }

		internal int RemoteId { get; private set; }

		internal bool Started { get; private set; }

		/// <summary>Exit status sent when the work ends; below 0 for none.</summary>
		internal int ExitStatus { get; set; }

		internal void Start(Action<SshChannel> work)
		{
			Started = true;
			Thread thread = new Thread(() =>
			{
				try
				{
					work(this);
				}
				catch (Exception ex)
				{
					log.Debug("Channel {0} ended: {1}", LocalId, ex.Message);
				}
				finally
				{
					owner.FinishChannel(this);
				}
			});
			thread.IsBackground = true;
			thread.Start();
		}

		internal void AddInput(byte[] data)
		{
			lock (this)
			{
				input.Enqueue(data);
				Monitor.PulseAll(this);
			}
		}

		internal void SetEof()
		{
			lock (this)
			{
				eof = true;
				Monitor.PulseAll(this);
			}
		}

		/// <summary>Ends the channel: readers see the end of data, writers fail.</summary>
		internal void Abort()
		{
			lock (this)
			{
				eof = true;
				aborted = true;
				Monitor.PulseAll(this);
			}
		}

		/// <summary>True the first time only: CLOSE is sent once.</summary>
		internal bool MarkClosed()
		{
			lock (this)
			{
				if (closed)
					return false;
				closed = true;
				return true;
			}
		}

		internal bool IsClosed
		{
			get { lock (this) return closed; }
		}

		internal void AddRemoteWindow(uint bytes)
		{
			lock (this)
			{
				remoteWindow += bytes;
				Monitor.PulseAll(this);
			}
		}

		/// <summary>
		/// Waits for window and takes up to count bytes of it (at most one packet).
		/// </summary>
		internal int TakeRemoteWindow(int count)
		{
			lock (this)
			{
				while (remoteWindow == 0 && !aborted)
					Monitor.Wait(this);
				if (aborted)
					throw new IOException("Channel closed");
				int chunk = (int)Math.Min((uint)Math.Min(count, remoteMaxPacket), remoteWindow);
				remoteWindow -= (uint)chunk;
				return chunk;
			}
		}

		/// <summary>
		/// Reads what the client sent, blocking until there is some; 0 at the end of data.
		/// </summary>
		internal int Read(byte[] buffer, int offset, int count)
		{
			int n;
			int adjust = 0;
			lock (this)
			{
				while (input.Count == 0 && !eof)
					Monitor.Wait(this);
				if (input.Count == 0)
					return 0;
				byte[] head = input.Peek();
				n = Math.Min(count, head.Length - inputOffset);
				Array.Copy(head, inputOffset, buffer, offset, n);
				inputOffset += n;
				if (inputOffset == head.Length)
				{
					input.Dequeue();
					inputOffset = 0;
				}
				consumed += n;
				if (consumed >= LocalWindow / 2 && !aborted)
				{
					adjust = consumed;
					consumed = 0;
				}
			}
			if (adjust > 0)
				owner.SendWindowAdjust(this, adjust);
			return n;
		}

		/// <summary>Reads exactly count bytes; false if the data ends first.</summary>
		internal bool ReadFully(byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = Read(buffer, offset, count);
				if (n == 0)
					return false;
				offset += n;
				count -= n;
			}
			return true;
		}

		internal void Write(byte[] data, int offset, int count)
		{
			owner.SendChannelData(this, data, offset, count);
		}
	}
}
