/*
 * Runs one SCP transfer over an SSH channel: it either receives files into the user's virtual file
 * system or sends files and directory trees from it. The constructor parses the exec command into
 * a direction, recursion and time flags, and a target path. Run then drives Receive or Send, which
 * trade protocol lines and one-byte acknowledgements with the client through the channel's
 * blocking Read and Write. A failure on one item goes to the client as an error line and sets the
 * failed flag, so the transfer goes on and Run returns 1 at the end. An IOException means the
 * channel or the protocol broke, and it ends the whole run.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Util.Debug;
using UserSessions;
using VirtualFileSystem;

namespace FtpServer.Sessions
{
	/// <summary>
	/// The remote end of the classic SCP protocol on an SSH channel: "scp -t PATH" receives files
	/// (sink), "scp -f PATH" sends them (source); -r for directories, -p for modification times.
	/// Files go through the user session's VirtualPath calls, as FTP's do.
	/// </summary>
	internal class ScpCommand
	{
		private static Logger log = Logger.GetLogger("ScpCommand");

		/// <summary>
		/// Time origin of the SCP T lines, which carry seconds since it.
		/// </summary>
		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private readonly SshChannel channel;
		private readonly BaseFtpSession session;
		private readonly bool sink;
		private readonly bool recursive;
		private readonly bool preserveTimes;
		private readonly string path;
		/// <summary>
		/// Set by Error and by any acknowledgement other than 0, so Run returns 1 even when the
		/// transfer ran to the end.
		/// </summary>
		private bool failed;

		internal static bool IsScp(string command)
		{
			// Needs "scp" as the first word and a separate "-t" or "-f" word after it; e.g. "scp
			// -r -t /dir" splits into scp, -r, -t, /dir and matches.
			string[] words = command.Trim().Split(' ');
			return words[0] == "scp" && (Array.IndexOf(words, "-t") > 0 || Array.IndexOf(words, "-f") > 0);
		}

		internal ScpCommand(SshChannel channel, BaseFtpSession session, string command)
		{
			this.channel = channel;
			this.session = session;
			string[] words = command.Trim().Split(' ');
			int i = 1;
			// Leading words that start with a dash are option clusters, and each letter is found
			// with Contains, so "-pr" sets both preserveTimes and recursive. The loop stops at the
			// first word without a dash, or just after "--".
			for (; i < words.Length && words[i].StartsWith("-"); i++)
			{
				if (words[i] == "--")
				{
					i++;
					break;
				}
				sink |= words[i].Contains("t");
				recursive |= words[i].Contains("r");
				preserveTimes |= words[i].Contains("p");
			}
			// Split(' ') keeps empty words, so joining the rest back with single spaces restores
			// the exact spacing of a path that contains spaces.
			string target = string.Join(" ", words, i, words.Length - i);
			// Strips one pair of matching quotes around the whole target, e.g. 'my file' becomes
			// my file; an empty target then means the current directory.
			if (target.Length > 1 && (target[0] == '\'' || target[0] == '"') && target[target.Length - 1] == target[0])
				target = target.Substring(1, target.Length - 2);
			path = target.Length == 0 ? "." : target;
		}

		/// <summary>Runs the transfer and returns the exit status (0 when every file went).</summary>
		internal int Run()
		{
			// The idle timer is stopped for the whole transfer; finally restarts it only while the
			// user is still logged in.
			session.CancelIdleTimeout();
			try
			{
				using (session.ActivateAuthentication())
				{
					// As sink, the server speaks first with the OK byte in Receive. As source, the
					// client speaks first, and nothing is sent unless its opening byte is 0.
					if (sink)
						Receive();
					else if (ReadAck())
						Send(session.ResolveVirtualDirectory(path), true);
				}
			}
			catch (IOException ex)
			{
				// A broken channel gives exit status 1 and sends no further protocol messages.
				log.Debug("SCP ended: {0}", ex.Message);
				return 1;
			}
			finally
			{
				if (session.IsLoggedIn())
					session.StartIdleTimeout();
			}
			return failed ? 1 : 0;
		}

		private void Write(string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text);
			channel.Write(bytes, 0, bytes.Length);
		}

		private void Ok()
		{
			channel.Write(new byte[] { 0 }, 0, 1);
		}

		private void Error(string message)
		{
			failed = true;
			log.Info("SCP: {0}", message);
			// A leading byte of 1 marks a warning line, and the newline lets the client read it as
			// one line.
			Write("\u0001scp: " + message + "\n");
		}

		/// <summary>
		/// Reads one byte at a time so that nothing after the newline is taken from the channel,
		/// because the file data after a C line must stay unread for ReceiveFile. At the end of
		/// data it returns the partial line, or null if no byte was read.
		/// </summary>
		private string ReadLine()
		{
			List<byte> line = new List<byte>();
			byte[] one = new byte[1];
			while (true)
			{
				if (channel.Read(one, 0, 1) == 0)
					return line.Count == 0 ? null : Encoding.UTF8.GetString(line.ToArray());
				if (one[0] == '\n')
					return Encoding.UTF8.GetString(line.ToArray());
				line.Add(one[0]);
			}
		}

		/// <summary>The client's reply: 0 is OK, 1 and 2 carry a message line.</summary>
		private bool ReadAck()
		{
			byte[] one = new byte[1];
			// The data ending where an acknowledgement is due means the transfer is broken; the
			// IOException ends Run.
			if (channel.Read(one, 0, 1) == 0)
				throw new IOException("SCP client went away");
			if (one[0] == 0)
				return true;
			log.Info("SCP client: {0}", ReadLine());
			failed = true;
			return false;
		}

		#region Sink (scp -t)

		private void Receive()
		{
			VirtualPath target = session.ResolveVirtualDirectory(path);
			// If the target is a directory or mount point, C and D lines name entries inside it;
			// otherwise the target itself is the file or directory for those lines.
			bool targetIsDirectory = target.IsMountPoint() || target.DirectoryExists(session);
			VirtualPath directory = targetIsDirectory ? target : null;
			// Each D line pushes the directory in effect before it (null when the target is not a
			// directory), and the matching E line pops it back.
			Stack<VirtualPath> parents = new Stack<VirtualPath>();
			// A T line sets this, and only the next C or D line uses it; both reset it.
			DateTime? modified = null;
			Ok();
			string line;
			while ((line = ReadLine()) != null)
			{
				if (line.Length == 0)
					continue;
				char kind = line[0];
				// Splitting into at most three parts keeps spaces in the name: "C0644 12 a b.txt"
				// gives 0644, 12 and "a b.txt". For a T line, fields[0] is the modification time
				// in seconds.
				string[] fields = line.Substring(1).Split(new char[] { ' ' }, 3);
				try
				{
					switch (kind)
					{
						case 'T':
							// E.g. "T60 0 60 0" gives the epoch plus 60 seconds, turned into local
							// time for SetModifiedTime.
							modified = Epoch.AddSeconds(long.Parse(fields[0], CultureInfo.InvariantCulture)).ToLocalTime();
							Ok();
							break;
						case 'C':
							{
								long size = long.Parse(fields[1], CultureInfo.InvariantCulture);
								VirtualPath file = directory != null ? directory.GetChild(session, fields[2]) : target;
								ReceiveFile(file, size, modified);
								modified = null;
								break;
							}
						case 'D':
							{
								VirtualPath created = directory != null ? directory.GetChild(session, fields[2]) : target;
								// This is an IOException, so the catch below rethrows it and it
								// ends the whole run instead of being reported for one item.
								if (!recursive)
									throw new IOException("Directory given without -r");
								if (!created.IsMountPoint() && !created.DirectoryExists(session))
									created.CreateDirectory(session);
								parents.Push(directory);
								directory = created;
								modified = null;
								Ok();
								break;
							}
						case 'E':
							// An E with no open D is still acknowledged, and the directory stays
							// as it is.
							if (parents.Count > 0)
								directory = parents.Pop();
							Ok();
							break;
						// The client sent its own warning or error; the rest of that line stays
						// unread and the receive ends as failed.
						case '\u0001':
						case '\u0002':
							failed = true;
							return;
						default:
							throw new IOException("Unexpected SCP message " + line);
					}
				}
				catch (IOException)
				{
					throw;
				}
				catch (Exception ex)
				{
					Error(ex.Message);
				}
			}
		}

		private void ReceiveFile(VirtualPath file, long size, DateTime? modified)
		{
			Stream stream;
			try
			{
				// OpenOrCreate plus truncation of a seekable stream means that a shorter upload
				// leaves none of the old content behind. If opening fails, the error line replaces
				// the OK.
				stream = file.OpenWrite(session, VirtualFileMode.OpenOrCreate);
				if (stream.CanSeek)
					stream.SetLength(0);
			}
			catch (Exception ex)
			{
				Error(ex.Message);
				return;
			}
			// The OK tells the client to send exactly size bytes.
			Ok();
			byte[] buffer = new byte[0x8000];
			long left = size;
			Exception failure = null;
			try
			{
				while (left > 0)
				{
					// Asks for no more than the bytes still owed, so the client's status byte
					// after the data is not consumed here.
					int n = channel.Read(buffer, 0, (int)Math.Min(buffer.Length, left));
					if (n == 0)
						throw new IOException("SCP data ended early");
					// After a write fails, the rest of the data is still read and dropped, which
					// keeps the channel in step with the protocol.
					if (failure == null)
					{
						try
						{
							stream.Write(buffer, 0, n);
						}
						catch (Exception ex)
						{
							failure = ex;
						}
					}
					left -= n;
				}
			}
			finally
			{
				stream.Close();
				// size - left is the number of bytes actually received; it equals size unless the
				// data ended early.
				file.CloseWriteStream(session, stream, size - left, failure);
				session.Site.GetSiteMonitor().Increment(MonitorCounter.FilesUploaded, MonitorProtocol.SSH);
				session.Site.GetSiteMonitor().Add(MonitorCounter.BytesUploaded, MonitorProtocol.SSH, (int)(size - left));
			}
			// The client sends a status byte after the data. The server's reply is then an error
			// line if writing failed, or OK once the time is set.
			ReadAck();
			if (failure != null)
			{
				Error(failure.Message);
				return;
			}
			if (modified.HasValue)
				file.SetModifiedTime(session, modified.Value);
			Ok();
		}

		#endregion

		#region Source (scp -f)

		private void Send(VirtualPath item, bool top)
		{
			try
			{
				VirtualFileInfo info = item.GetFileInfo(session);
				// top is true only for the path the client named, which goes by its VirtualPath
				// name; entries found inside directories use the name from their file info.
				string name = top ? item.Name : info.Name;
				if (item.IsMountPoint() || item.DirectoryExists(session))
				{
					if (!recursive)
					{
						Error(name + ": not a regular file");
						return;
					}
					// A directory goes as an optional T line, a D line, its entries and an E line,
					// and each line waits for an acknowledgement. A refusal after T or D stops
					// this directory without sending E.
					if (!SendTimes(info))
						return;
					Write("D0755 0 " + name + "\n");
					if (!ReadAck())
						return;
					foreach (VirtualFileInfo child in item.ListFiles(session, null))
						Send(item.GetChild(session, child.Name), false);
					Write("E\n");
					ReadAck();
					return;
				}
				if (!item.FileExists(session))
				{
					Error(name + ": No such file or directory");
					return;
				}
				if (!SendTimes(info))
					return;
				SendFile(item, name, info.Length);
			}
			catch (IOException)
			{
				throw;
			}
			catch (Exception ex)
			{
				Error(ex.Message);
			}
		}

		private bool SendTimes(VirtualFileInfo info)
		{
			if (!preserveTimes)
				return true;
			// Seconds since the epoch in UTC, clamped at 0; the same value is sent as both
			// modification and access time.
			long time = (long)Math.Max(0, (info.LastWriteTime.ToUniversalTime() - Epoch).TotalSeconds);
			Write("T" + time + " 0 " + time + " 0\n");
			return ReadAck();
		}

		private void SendFile(VirtualPath file, string name, long length)
		{
			Stream stream = file.OpenRead(session);
			long sent = 0;
			Exception failure = null;
			try
			{
				// The C line announces the length from the file info, and exactly that many bytes
				// follow. A file that reads short throws and ends the run.
				Write("C0644 " + length + " " + name + "\n");
				if (!ReadAck())
					return;
				byte[] buffer = new byte[0x8000];
				while (sent < length)
				{
					int n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, length - sent));
					if (n <= 0)
						throw new IOException("File ended early");
					channel.Write(buffer, 0, n);
					sent += n;
				}
				// The zero byte after the data tells the client that the file is complete; its
				// acknowledgement is read after the stream is closed.
				Ok();
			}
			catch (Exception ex)
			{
				// The exception is kept for CloseReadStream in finally and then rethrown.
				failure = ex;
				throw;
			}
			finally
			{
				stream.Close();
				file.CloseReadStream(session, stream, sent, failure);
				session.Site.GetSiteMonitor().Increment(MonitorCounter.FilesDownloaded, MonitorProtocol.SSH);
				// The download counters are updated even after a failure, with the bytes actually
				// sent.
				session.Site.GetSiteMonitor().Add(MonitorCounter.BytesDownloaded, MonitorProtocol.SSH, (int)sent);
			}
			ReadAck();
		}

		#endregion
	}
}
