/*
 * Serves SFTP version 3 over one SSH channel. Run reads length-prefixed packets, Process decodes
 * each request into calls on the user session's virtual paths, and the reply goes back as another
 * length-prefixed packet. Open files and directory listings live in a handle table keyed by
 * decimal strings; read, write, fstat, fsetstat and readdir find their target there by that
 * string. Every handle still open is closed when the channel ends. Exceptions from a request
 * become STATUS replies with a permission, not-found or general failure code, and the channel
 * keeps running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using EnterpriseDT.Net.Ssh.Tallelio.SSHCV2;
using EnterpriseDT.Util.Debug;
using UserSessions;
using VirtualFileSystem;

namespace FtpServer.Sessions
{
	/// <summary>
	/// The "sftp" subsystem of an SSH channel, SFTP protocol version 3
	/// (draft-ietf-secsh-filexfer-02): every request goes through the user session's
	/// ResolvePath/VirtualPath calls, as FTP's commands do.
	/// </summary>
	internal class SftpSubsystem
	{
		private static Logger log = Logger.GetLogger("SftpSubsystem");

		/// <summary>
		/// Request types run from 1 to 18 and response types from 101 to 105.
		/// </summary>
		private const byte FXP_INIT = 1, FXP_VERSION = 2, FXP_OPEN = 3, FXP_CLOSE = 4, FXP_READ = 5, FXP_WRITE = 6,
			FXP_LSTAT = 7, FXP_FSTAT = 8, FXP_SETSTAT = 9, FXP_FSETSTAT = 10, FXP_OPENDIR = 11, FXP_READDIR = 12,
			FXP_REMOVE = 13, FXP_MKDIR = 14, FXP_RMDIR = 15, FXP_REALPATH = 16, FXP_STAT = 17, FXP_RENAME = 18,
			FXP_STATUS = 101, FXP_HANDLE = 102, FXP_DATA = 103, FXP_NAME = 104, FXP_ATTRS = 105;

		private const int FX_OK = 0, FX_EOF = 1, FX_NO_SUCH_FILE = 2, FX_PERMISSION_DENIED = 3, FX_FAILURE = 4,
			FX_BAD_MESSAGE = 5, FX_OP_UNSUPPORTED = 8;

		/// <summary>
		/// Only WRITE, APPEND, CREAT, TRUNC and EXCL change what Open does; without WRITE, a file
		/// is opened for reading.
		/// </summary>
		private const int FXF_READ = 1, FXF_WRITE = 2, FXF_APPEND = 4, FXF_CREAT = 8, FXF_TRUNC = 0x10, FXF_EXCL = 0x20;

		/// <summary>
		/// Attribute flags: a field is present in an ATTRS block only when its bit is set, in this
		/// order: size, uid/gid, permissions, times, extended.
		/// </summary>
		private const int ATTR_SIZE = 1, ATTR_UIDGID = 2, ATTR_PERMISSIONS = 4, ATTR_ACMODTIME = 8, ATTR_EXTENDED = unchecked((int)0x80000000);

		/// <summary>
		/// Caps the data in one READ reply at 65536 bytes, whatever length the client asks for.
		/// </summary>
		private const int MaxRead = 0x8000 * 2;

		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		private readonly SshChannel channel;
		private readonly BaseFtpSession session;
		/// <summary>
		/// Handles are keyed by the string sent to the client. nextHandle only grows, so a closed
		/// handle's name is not handed out again on this channel.
		/// </summary>
		private readonly Dictionary<string, Handle> handles = new Dictionary<string, Handle>();
		private int nextHandle;

		/// <summary>
		/// A file handle has Stream set, with Writing giving its direction; a directory handle has
		/// Listing instead. Moved counts the bytes read or written through the handle, for the site
		/// monitor.
		/// </summary>
		private class Handle
		{
			internal VirtualPath Path;
			internal Stream Stream;
			internal bool Writing;
			internal long Moved;
			internal List<VirtualFileInfo> Listing;
		}

		internal SftpSubsystem(SshChannel channel, BaseFtpSession session)
		{
			this.channel = channel;
			this.session = session;
		}

		internal void Run()
		{
			byte[] header = new byte[4];
			try
			{
				// Each packet is a 4-byte big-endian length followed by the body. When the data
				// ends before a header, the loop ends quietly.
				while (channel.ReadFully(header, 0, 4))
				{
					// E.g. the bytes 00 00 01 00 give a length of 256.
					int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
					// A length outside 1..SshTransport.MaxPacket throws before anything is
					// allocated and ends the channel.
					if (length <= 0 || length > SshTransport.MaxPacket)
						throw new IOException("Bad SFTP packet length " + length);
					byte[] packet = new byte[length];
					if (!channel.ReadFully(packet, 0, length))
						break;
					// Each request counts as activity and pauses the idle timeout while it runs;
					// the timer restarts only while the user is still logged in.
					session.SetLastCommandTime(DateTime.Now);
					session.CancelIdleTimeout();
					SshPacketBuilder reply;
					using (session.ActivateAuthentication())
						reply = Process(packet);
					if (session.IsLoggedIn())
						session.StartIdleTimeout();
					if (reply != null)
						SendPacket(reply);
				}
			}
			finally
			{
				// The keys are copied first because CloseHandle removes entries from the
				// dictionary.
				foreach (string handle in new List<string>(handles.Keys))
					CloseHandle(handle);
			}
		}

		/// <summary>
		/// Puts the body length in front as 4 big-endian bytes (300 becomes 00 00 01 2C). The whole
		/// packet goes in one channel write, which SshSession splits to fit the client's window.
		/// </summary>
		private void SendPacket(SshPacketBuilder reply)
		{
			byte[] body = reply.ToByteArray();
			byte[] packet = new byte[body.Length + 4];
			packet[0] = (byte)(body.Length >> 24);
			packet[1] = (byte)(body.Length >> 16);
			packet[2] = (byte)(body.Length >> 8);
			packet[3] = (byte)body.Length;
			Array.Copy(body, 0, packet, 4, body.Length);
			channel.Write(packet, 0, packet.Length);
		}

		private static SshPacketBuilder Reply(byte type, int id)
		{
			SshPacketBuilder reply = new SshPacketBuilder();
			reply.WriteByte(type);
			reply.WriteUInt32(id);
			return reply;
		}

		/// <summary>
		/// A STATUS reply carries the code, a UTF-8 message and an empty language tag.
		/// </summary>
		private static SshPacketBuilder Status(int id, int code, string message)
		{
			SshPacketBuilder reply = Reply(FXP_STATUS, id);
			reply.WriteUInt32(code);
			reply.WriteString(Encoding.UTF8.GetBytes(message));
			reply.WriteString("");
			return reply;
		}

		private SshPacketBuilder Process(byte[] packet)
		{
			SftpReader reader = new SftpReader(packet);
			byte type = reader.ReadByte();
			// INIT carries no request id. The reply is VERSION 3 with no extensions, whatever
			// version the client sent.
			if (type == FXP_INIT)
			{
				SshPacketBuilder version = new SshPacketBuilder();
				version.WriteByte(FXP_VERSION);
				version.WriteUInt32(3);
				return version;
			}
			int id = reader.ReadInt32();
			try
			{
				switch (type)
				{
					// C# evaluates arguments left to right, so the reader consumes fields in wire
					// order: handle or path first, then the fields after it.
					case FXP_OPEN: return Open(id, reader.ReadText(), reader.ReadInt32(), reader.ReadAttributes());
					case FXP_CLOSE:
						if (!CloseHandle(reader.ReadText()))
							return Status(id, FX_FAILURE, "Invalid handle");
						return Status(id, FX_OK, "");
					case FXP_READ: return Read(id, GetHandle(reader.ReadText()), reader.ReadInt64(), reader.ReadInt32());
					case FXP_WRITE: return Write(id, GetHandle(reader.ReadText()), reader.ReadInt64(), reader.ReadBytes());
					case FXP_LSTAT:
					// LSTAT is answered exactly as STAT.
					case FXP_STAT: return FileAttributes(id, Existing(reader.ReadText()));
					case FXP_FSTAT: return FileAttributes(id, GetHandle(reader.ReadText()).Path);
					case FXP_SETSTAT: return SetAttributes(id, Existing(reader.ReadText()), reader.ReadAttributes());
					case FXP_FSETSTAT: return SetAttributes(id, GetHandle(reader.ReadText()).Path, reader.ReadAttributes());
					case FXP_OPENDIR: return OpenDirectory(id, reader.ReadText());
					case FXP_READDIR: return ReadDirectory(id, GetHandle(reader.ReadText()));
					case FXP_REMOVE:
						Existing(reader.ReadText()).DeleteFile(session);
						return Status(id, FX_OK, "");
					case FXP_MKDIR:
						// Only the path is read here; MKDIR's attribute block is not used.
						session.CreateDirectory(reader.ReadText());
						return Status(id, FX_OK, "");
					case FXP_RMDIR:
						Existing(reader.ReadText()).RemoveDirectory(session);
						return Status(id, FX_OK, "");
					case FXP_REALPATH: return RealPath(id, reader.ReadText());
					case FXP_RENAME:
						{
							VirtualPath from = Existing(reader.ReadText());
							// If the target name already exists, the reply is FAILURE and the
							// target is not replaced.
							VirtualPath to = session.ResolveVirtualDirectory(reader.ReadText());
							if (to.FileExists(session) || to.DirectoryExists(session))
								return Status(id, FX_FAILURE, "Target exists");
							from.MoveTo(session, to);
							return Status(id, FX_OK, "");
						}
					default:
						return Status(id, FX_OP_UNSUPPORTED, "Unsupported request " + type);
				}
			}
			catch (VirtualFilePermissionException ex)
			{
				return Status(id, FX_PERMISSION_DENIED, ex.Message);
			}
			catch (VirtualNotFoundException ex)
			{
				return Status(id, FX_NO_SUCH_FILE, ex.Message);
			}
			catch (Exception ex)
			{
				log.Info("SFTP request {0} failed: {1}", type, ex.Message);
				return Status(id, FX_FAILURE, ex.Message);
			}
		}

		private VirtualPath Existing(string path)
		{
			VirtualPath resolved = session.ResolveVirtualDirectory(path);
			if (!resolved.IsMountPoint() && !resolved.FileExists(session) && !resolved.DirectoryExists(session))
				throw new VirtualFileNotFoundException(session.GetUserRootRelativePath(resolved.GetPath()));
			return resolved;
		}

		private Handle GetHandle(string handle)
		{
			Handle result;
			if (!handles.TryGetValue(handle, out result))
				throw new ArgumentException("Invalid handle");
			return result;
		}

		private string AddHandle(Handle handle)
		{
			// Names are "0", "1", "2" and so on, in opening order.
			string name = (nextHandle++).ToString();
			handles[name] = handle;
			return name;
		}

		private SshPacketBuilder HandleReply(int id, string handle)
		{
			SshPacketBuilder reply = Reply(FXP_HANDLE, id);
			reply.WriteString(handle);
			return reply;
		}

		/// <summary>
		/// An unknown name returns false, which CLOSE reports as FX_FAILURE. The entry is removed
		/// first so that a handle is closed once. For a stream, the position before closing (0 if
		/// it cannot seek) is the size passed to CloseWriteStream or CloseReadStream; a directory
		/// handle is simply dropped.
		/// </summary>
		private bool CloseHandle(string name)
		{
			Handle handle;
			if (!handles.TryGetValue(name, out handle))
				return false;
			handles.Remove(name);
			if (handle.Stream != null)
			{
				long position = handle.Stream.CanSeek ? handle.Stream.Position : 0;
				handle.Stream.Close();
				if (handle.Writing)
					handle.Path.CloseWriteStream(session, handle.Stream, position, null);
				else
					handle.Path.CloseReadStream(session, handle.Stream, position, null);
				session.Site.GetSiteMonitor().Increment(handle.Writing ? MonitorCounter.FilesUploaded : MonitorCounter.FilesDownloaded, MonitorProtocol.SSH);
				session.Site.GetSiteMonitor().Add(handle.Writing ? MonitorCounter.BytesUploaded : MonitorCounter.BytesDownloaded, MonitorProtocol.SSH, (int)handle.Moved);
			}
			return true;
		}

		/// <summary>
		/// Any open with WRITE opens for writing only, even together with READ. EXCL refuses an
		/// existing file, and a missing file needs CREAT. Without TRUNC or APPEND, an existing file
		/// is overwritten in place as WRITE requests arrive. The attributes are parsed but not
		/// applied.
		/// </summary>
		private SshPacketBuilder Open(int id, string path, int flags, Attributes attributes)
		{
			VirtualPath file = session.ResolveVirtualDirectory(path);
			Handle handle = new Handle();
			handle.Path = file;
			if ((flags & FXF_WRITE) != 0)
			{
				bool exists = file.FileExists(session);
				if (exists && (flags & FXF_EXCL) != 0)
					return Status(id, FX_FAILURE, "File exists");
				if (!exists && (flags & FXF_CREAT) == 0)
					return Status(id, FX_NO_SUCH_FILE, "No such file");
				handle.Stream = file.OpenWrite(session, VirtualFileMode.OpenOrCreate);
				handle.Writing = true;
				// Truncating and appending need a seekable stream; otherwise the stream stays as
				// opened.
				if (handle.Stream.CanSeek)
				{
					if ((flags & FXF_TRUNC) != 0)
						handle.Stream.SetLength(0);
					else if ((flags & FXF_APPEND) != 0)
						handle.Stream.Seek(0, SeekOrigin.End);
				}
			}
			else
			{
				if (!file.FileExists(session))
					return Status(id, FX_NO_SUCH_FILE, "No such file");
				handle.Stream = file.OpenRead(session);
			}
			return HandleReply(id, AddHandle(handle));
		}

		private SshPacketBuilder Read(int id, Handle handle, long offset, int length)
		{
			if (handle.Stream == null || handle.Writing)
				return Status(id, FX_FAILURE, "Not open for reading");
			Stream stream = handle.Stream;
			// Seeks only when the requested offset differs from the current position, so
			// sequential reads need no seek. A stream that cannot seek ignores the offset.
			if (stream.CanSeek && stream.Position != offset)
				stream.Seek(offset, SeekOrigin.Begin);
			// The requested length is clamped to 0..MaxRead, so a request for 200000 bytes gets at
			// most 65536. The loop keeps reading until the buffer is full or the stream ends, so
			// only the end of the file gives a short reply.
			byte[] buffer = new byte[Math.Min(Math.Max(length, 0), MaxRead)];
			int total = 0;
			while (total < buffer.Length)
			{
				int n = stream.Read(buffer, total, buffer.Length - total);
				if (n <= 0)
					break;
				total += n;
			}
			// Reading nothing gives EOF; this covers the end of the file and also a request for
			// length 0.
			if (total == 0)
				return Status(id, FX_EOF, "End of file");
			handle.Moved += total;
			SshPacketBuilder reply = Reply(FXP_DATA, id);
			reply.WriteUInt32(total);
			byte[] data = new byte[total];
			Array.Copy(buffer, data, total);
			reply.WriteBytes(data);
			return reply;
		}

		private SshPacketBuilder Write(int id, Handle handle, long offset, byte[] data)
		{
			if (handle.Stream == null || !handle.Writing)
				return Status(id, FX_FAILURE, "Not open for writing");
			Stream stream = handle.Stream;
			// Same seek rule as Read. Moved adds every byte written, including rewrites after
			// seeking back.
			if (stream.CanSeek && stream.Position != offset)
				stream.Seek(offset, SeekOrigin.Begin);
			stream.Write(data, 0, data.Length);
			handle.Moved += data.Length;
			return Status(id, FX_OK, "");
		}

		private SshPacketBuilder FileAttributes(int id, VirtualPath path)
		{
			SshPacketBuilder reply = Reply(FXP_ATTRS, id);
			WriteAttributes(reply, path.GetFileInfo(session));
			return reply;
		}

		/// <summary>
		/// Only the modification time is applied; any other attribute in the request is ignored and
		/// the reply is still OK.
		/// </summary>
		private SshPacketBuilder SetAttributes(int id, VirtualPath path, Attributes attributes)
		{
			if (attributes.ModifiedTime.HasValue)
				path.SetModifiedTime(session, attributes.ModifiedTime.Value);
			return Status(id, FX_OK, "");
		}

		private SshPacketBuilder OpenDirectory(int id, string path)
		{
			VirtualPath directory = session.ResolveVirtualDirectory(path);
			if (!directory.IsMountPoint() && !directory.DirectoryExists(session))
				return Status(id, FX_NO_SUCH_FILE, "No such directory");
			Handle handle = new Handle();
			handle.Path = directory;
			handle.Listing = directory.ListFiles(session, null);
			return HandleReply(id, AddHandle(handle));
		}

		/// <summary>
		/// Sends up to 100 entries per reply and removes them from the listing; 250 entries take
		/// replies of 100, 100 and 50, then EOF.
		/// </summary>
		private SshPacketBuilder ReadDirectory(int id, Handle handle)
		{
			if (handle.Listing == null)
				return Status(id, FX_FAILURE, "Not a directory handle");
			if (handle.Listing.Count == 0)
				return Status(id, FX_EOF, "End of directory");
			int count = Math.Min(handle.Listing.Count, 100);
			SshPacketBuilder reply = Reply(FXP_NAME, id);
			reply.WriteUInt32(count);
			for (int i = 0; i < count; i++)
			{
				VirtualFileInfo info = handle.Listing[i];
				reply.WriteString(Encoding.UTF8.GetBytes(info.Name));
				reply.WriteString(Encoding.UTF8.GetBytes(LongName(info)));
				WriteAttributes(reply, info);
			}
			handle.Listing.RemoveRange(0, count);
			return reply;
		}

		private SshPacketBuilder RealPath(int id, string path)
		{
			// An empty path means the current directory. The result is relative to the user's
			// root, and the root itself is shown as "/".
			VirtualPath resolved = session.ResolveVirtualDirectory(path.Length == 0 ? "." : path);
			string name = session.GetUserRootRelativePath(resolved.GetPath());
			if (name.Length == 0)
				name = "/";
			SshPacketBuilder reply = Reply(FXP_NAME, id);
			// A single name: the same text as filename and long name, then an attribute block with
			// no flags set.
			reply.WriteUInt32(1);
			reply.WriteString(Encoding.UTF8.GetBytes(name));
			reply.WriteString(Encoding.UTF8.GetBytes(name));
			reply.WriteUInt32(0);
			return reply;
		}

		private static int Mode(VirtualFileInfo info)
		{
			// Fixed permissions: directory type with rwxr-xr-x, or regular file with rw-r--r--,
			// matching the text from LongName.
			return info.IsDirectory ? 0x4000 | 0x1ed : 0x8000 | 0x1a4;
		}

		/// <summary>
		/// An ls -l style line: hour and minute for files from the current year, the year
		/// otherwise; the owner and group are fixed text.
		/// </summary>
		private static string LongName(VirtualFileInfo info)
		{
			DateTime time = info.LastWriteTime;
			string date = time.Year == DateTime.Now.Year ? time.ToString("MMM dd HH:mm", System.Globalization.CultureInfo.InvariantCulture)
				: time.ToString("MMM dd  yyyy", System.Globalization.CultureInfo.InvariantCulture);
			return string.Format("{0} 1 user group {1,12} {2} {3}", info.IsDirectory ? "drwxr-xr-x" : "-rw-r--r--", info.Length, date, info.Name);
		}

		private static void WriteAttributes(SshPacketBuilder builder, VirtualFileInfo info)
		{
			// Size goes as two 32-bit halves with the high half first. The same time goes as
			// access and modification time: seconds since the epoch, clamped at 0 and cut to 32
			// bits.
			builder.WriteUInt32(ATTR_SIZE | ATTR_PERMISSIONS | ATTR_ACMODTIME);
			builder.WriteUInt32((int)(info.Length >> 32));
			builder.WriteUInt32((int)info.Length);
			builder.WriteUInt32(Mode(info));
			int time = (int)(uint)Math.Max(0, (info.LastWriteTime.ToUniversalTime() - Epoch).TotalSeconds);
			builder.WriteUInt32(time);
			builder.WriteUInt32(time);
		}

		private class Attributes
		{
			internal DateTime? ModifiedTime;
		}

		/// <summary>SFTP request fields: uint32, uint64, strings and ATTRS.</summary>
		private class SftpReader
		{
			private readonly EnterpriseDT.Net.Ssh.Tallelio.SSHCV2.SSH2DataReader reader;

			internal SftpReader(byte[] data)
			{
				reader = new EnterpriseDT.Net.Ssh.Tallelio.SSHCV2.SSH2DataReader(data);
			}

			internal byte ReadByte() { return reader.ReadByte(); }

			internal int ReadInt32() { return reader.ReadInt32(); }

			internal long ReadInt64()
			{
				// Two big-endian 32-bit halves. Each goes through uint so that a set top bit in
				// the low half does not sign-extend over the high half; 00000001 80000000 gives
				// 0x180000000.
				long high = (uint)reader.ReadInt32();
				return (high << 32) | (uint)reader.ReadInt32();
			}

			internal byte[] ReadBytes() { return reader.ReadString(); }

			internal string ReadText() { return Encoding.UTF8.GetString(reader.ReadString()); }

			/// <summary>
			/// Consumes every field the flags announce, so the reader ends up past the block, but
			/// keeps only the modification time; the access time before it is skipped.
			/// </summary>
			internal Attributes ReadAttributes()
			{
				Attributes attributes = new Attributes();
				int flags = reader.ReadInt32();
				if ((flags & ATTR_SIZE) != 0)
					ReadInt64();
				if ((flags & ATTR_UIDGID) != 0)
				{
					reader.ReadInt32();
					reader.ReadInt32();
				}
				if ((flags & ATTR_PERMISSIONS) != 0)
					reader.ReadInt32();
				if ((flags & ATTR_ACMODTIME) != 0)
				{
					reader.ReadInt32();
					attributes.ModifiedTime = Epoch.AddSeconds((uint)reader.ReadInt32()).ToLocalTime();
				}
				if ((flags & ATTR_EXTENDED) != 0)
				{
					int count = reader.ReadInt32();
					// Extended attributes come as count pairs of name and value strings.
					for (int i = 0; i < count * 2; i++)
						reader.ReadString();
				}
				return attributes;
			}
		}
	}
}
