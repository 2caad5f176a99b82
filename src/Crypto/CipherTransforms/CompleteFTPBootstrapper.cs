/*
 * Supplies the bootstrapper's low-level helpers: a block transform and an HMAC-SHA512 keyed hash
 * that both hand their work to other objects, a fixed set of platform values looked up by code,
 * byte array comparison, rotating copies of the configuration database, and a background e-mail
 * sender. ConfigBackupManager keeps each backup kind in a Backup folder beside the config file and
 * orders copies by last write time, so the oldest copy is trimmed first. EmailNotifier shares a
 * queue and a wake-up event between callers of EnqueueMessage and a single worker thread, which it
 * starts on the first message; Dispose tells that thread to stop.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Threading;
using EnterpriseDT.Util.Debug;

using Crypto.CipherTransforms;
using Crypto.KeyedHashing;
using Platform;
using ByteArrays;
using ConfigBackups;
using EmailNotifications;

namespace Crypto.CipherTransforms
{
	/// <summary>
	/// Thin adapter: every operation is forwarded unchanged to one SymmetricCipher created per
	/// transform, so the cipher's state lasts as long as this object.
	/// </summary>
	internal class CipherTransform : CipherTransformBase
	{
		private SymmetricCipher cipher;
/// <summary>
/// The IV is passed to the cipher before the key, and both arrays are handed over as given, with no
/// length check here.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public CipherTransform(byte[] key, byte[] iv)
		{
			cipher = new SymmetricCipher();
			cipher.SetIV(iv);
			cipher.SetKey(key);
		}
/// <summary>
/// Offsets and count are forwarded as they are, so output must have room at outputOffset for
/// whatever the cipher writes.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public void TransformBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
		{
			cipher.LIpwHtfULM(input, inputOffset, inputCount, output, outputOffset);
		}
/// <summary>
/// Used for the last piece of data and delegates to a different cipher call from TransformBlock.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public void TransformFinalBlock(byte[] input, int inputOffset, int inputCount, byte[] output, int outputOffset)
		{
			cipher.GmewqAn8vq(input, inputOffset, inputCount, output, outputOffset);
		}
		/// <summary>
		/// The value comes from the wrapped cipher rather than being fixed here.
		/// </summary>
		public int BlockSize
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return cipher.GetBlockSize(); }
		}
	}
}
namespace Crypto.KeyedHashing
{
	/// <summary>
	/// Stores a framework HMACSHA512 in the inherited field, so the hashing is done by that
	/// instance, keyed once at construction.
	/// </summary>
	internal class HmacSha512Hash : KeyedHashAlgorithm
	{
		internal const int BlockBytes = 64;
		/// <summary>
		/// Sha512 hash value is 64 bytes.
		/// </summary>
		internal const int HashSizeBytes = 64;
/// <summary>
/// The key is fixed for the lifetime of this object, so a different key needs a new instance.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public HmacSha512Hash(byte[] key)
		{
			Hasher = new System.Security.Cryptography.HMACSHA512(key);
		}
		/// <summary>
		/// Always returns the constant 64, which is the HMAC-SHA512 output length in bytes.
		/// </summary>
		public override int Size
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return HashSizeBytes; }
		}
	}
}
namespace Platform
{
	/// <summary>
	/// Closed set of three values: the constructor is private and only the static constructor
	/// builds instances, so values can be compared by reference.
	/// </summary>
	internal class PlatformType
	{
		private static PlatformType server;
		private static PlatformType windows;
		private static PlatformType none;

		private string code;

		private string name;
/// <summary>
/// Runs once before first use; the uppercase codes given here are the strings that FromCode
/// matches.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		static PlatformType()
		{
			server = new PlatformType("SERVER", "Non-Windows");
			windows = new PlatformType("WINDOWS", "Windows");
			none = new PlatformType("NONE", "None");
		}
[MethodImpl(MethodImplOptions.NoInlining)]
		private PlatformType(string code, string name)
		{
			this.code = code;
			this.name = name;
		}

		public static PlatformType WINDOWS
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return windows; }
		}

		public static PlatformType SERVER
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return server; }
		}
		public static PlatformType NONE
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return none; }
		}

		/// <summary>
		/// The default is SERVER, whose display name is "Non-Windows".
		/// </summary>
		public static PlatformType GetDefault()
		{
			return SERVER;
		}


[MethodImpl(MethodImplOptions.NoInlining)]
		public string GetCode()
		{
			return code;
		}

		public string Name
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return name; }
		}
		

/// <summary>
/// Matching is exact and case-sensitive, so "windows", a null code or "XYZ" all give NONE, while
/// "SERVER" gives the SERVER instance.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public static PlatformType FromCode(string code)
		{
			if (code == WINDOWS.GetCode())
			{
				return WINDOWS;
			}
			else if (code == SERVER.GetCode())
			{
				return SERVER;
			}
			else
			{
				return NONE;
			}
		}
	}
}
namespace ByteArrays
{
	internal class ByteArrayUtilities
	{
		/// <summary>
		/// Two nulls count as equal. Otherwise the lengths are compared first and then each byte,
		/// returning at the first mismatch, so {1,2,3} against {1,2,4} stops at index 2.
		/// </summary>
		internal static bool AreEqual(byte[] first, byte[] second)
		{
			if (first == null && second == null) return true;
			if (first == null || second == null) return false;
			if (first.Length != second.Length) return false;
			for (int i = 0; i < first.Length; i++)
			{
				if (first[i] != second[i]) return false;
			}
			return true;
		}
/// <summary>
/// A null argument throws NullReferenceException because Length is read without a check; the loop
/// stops at the first non-zero byte.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsAllZero(byte[] bytes)
		{
			for (int i = 0; i < bytes.Length; i++)
			{
				if (bytes[i] != 0) return false;
			}
			return true;
		}
[MethodImpl(MethodImplOptions.NoInlining)]
		public ByteArrayUtilities()
		{
		}
	}
}
namespace ConfigBackups
{
	/// <summary>
	/// Provides support for backing up and rolling backups of a config file
	/// </summary>
	internal class ConfigBackupManager
	{
		/// <summary>
		/// These strings serve both as file name prefixes and as search patterns, so each backup
		/// kind rotates on its own.
		/// </summary>
		public const string Daily = "daily";
		public const string Update = "update";
		public const string Overwrite = "overwrite";
		/// <summary>
		/// Produces type_base_yyyyMMdd.sdf from the backup kind, the formatted config name and a
		/// timestamp. Only the date is kept, so several backups on one day share a name and need
		/// GetUniqueBackupPath.
		/// </summary>
		private const string BackupFileNameFormat = "{0}_{1}_{2:yyyyMMdd}.sdf";
		/// <summary>
		/// Limit for each backup kind, applied after every new copy.
		/// </summary>
		private const int MaxBackups = 15;
		private EnterpriseDT.Util.Debug.Logger log;
		private string configPath;
[MethodImpl(MethodImplOptions.NoInlining)]
		public ConfigBackupManager(string configPath)
		{
			log = EnterpriseDT.Util.Debug.Logger.GetLogger("ConfigBackup");
			this.configPath = configPath;
		}

/// <summary>
/// Moves config_backup_*.sdf files found next to the config file into the Backup folder as update
/// backups, naming each by its creation time. The timestamps are copied back after the move because
/// rotation sorts by last write time, so moved files keep their original place in the order. A
/// failure to set timestamps is logged for that file only, but any other failure ends the whole
/// loop and leaves the remaining files where they are.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public void MoveOldBackups()
		{
			try
			{
				string configDirectory = System.IO.Path.GetDirectoryName(configPath);
				string[] oldBackups = System.IO.Directory.GetFiles(configDirectory, "config_backup_*.sdf");
				// Creates the Backup folder before the first move, since File.Move needs the
				// target folder to exist.
				GetBackupDirectory(true);
				foreach (string oldBackup in oldBackups)
				{
					System.IO.FileInfo oldInfo = new System.IO.FileInfo(oldBackup);
					string baseName = PathFormatter.ReadVersionFromFile(configPath, "{0}{1}{2}");
					string newPath = GetUniqueBackupPath(Update, baseName, oldInfo.CreationTime);
					System.IO.File.Move(oldBackup, newPath);
					try
					{
						System.IO.FileInfo newInfo = new System.IO.FileInfo(newPath);
						newInfo.CreationTime = oldInfo.CreationTime;
						newInfo.LastWriteTime = oldInfo.LastWriteTime;
					}
					catch (Exception ex1)
					{
						log.Error("Could not set timestamps of {0}", ex1, new object[] { newPath });
					}
					log.Debug("Moved old backup {0} to {1}", new object[] { oldBackup, newPath });
				}
			}
			catch (Exception ex2)
			{
				log.Error("Failed to move old backups", ex2);
			}
		}


/// <summary>
/// Backups come back sorted oldest first, so the last entry is the newest. With no backups it
/// returns DateTime.MinValue, whose date is never today.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		private DateTime GetLastBackupTime(string backupType)
		{
			string backupDirectory = GetBackupDirectory(true);
			List<System.IO.FileInfo> backups = GetBackupFiles(backupDirectory, backupType + "_*.sdf");
			if (backups.Count > 0)
			{
				return backups[backups.Count - 1].LastWriteTime;
			}
			else
			{
				return DateTime.MinValue;
			}
		}
		
/// <summary>
/// Makes at most one daily copy per calendar day, judged by the last write date of the newest daily
/// file; returns null when today's copy already exists.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public string CreateDailyBackup()
		{
			if (GetLastBackupTime(Daily).Date != DateTime.Today)
			{
				return CreateBackup(Daily);
			}
			else
			{
				return null;
			}
		}
		
[MethodImpl(MethodImplOptions.NoInlining)]
		public string CreateUpdateBackup()
		{
			return CreateBackup(Update);
		}
		
[MethodImpl(MethodImplOptions.NoInlining)]
		public string CreateOverwriteBackup()
		{
			return CreateBackup(Overwrite);
		}
		
/// <summary>
/// Copies the config file under a fresh name, then lists that kind's files oldest first and deletes
/// from the front until fifteen remain. With sixteen present after the copy, the single oldest file
/// is removed. Returns the new path; copy errors are not caught here.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		private string CreateBackup(string backupType)
		{
			string backupDirectory = GetBackupDirectory(true);
			string baseName = PathFormatter.ReadVersionFromFile(configPath, "{0}{1}{2}");
			string backupPath = GetUniqueBackupPath(backupType, baseName, System.DateTime.Now);
			System.IO.File.Copy(configPath, backupPath);
			System.IO.File.SetLastWriteTime(backupPath, System.DateTime.Now);
			log.Debug("Copied backup {0} to {1}", new object[] { configPath, backupPath });
			List<System.IO.FileInfo> backups = GetBackupFiles(backupDirectory, backupType + "_*.sdf");
			while (backups.Count > MaxBackups)
			{
				string deletedPath = backups[0].FullName;
				backups[0].Delete();
				backups.RemoveAt(0);
				log.Debug("Deleted old backup {0}", new object[] { deletedPath });
			}
			return backupPath;
		}
		
/// <summary>
/// The backup folder is always a subfolder named Backup beside the config file; with create false
/// only the path is returned.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetBackupDirectory(bool create)
		{
			string configDirectory = System.IO.Path.GetDirectoryName(configPath);
			string backupDirectory = System.IO.Path.Combine(configDirectory, "Backup");
			if ((create) && !System.IO.Directory.Exists(backupDirectory))
			{
				System.IO.Directory.CreateDirectory(backupDirectory);
				log.Debug("Created backup directory: {0}", new object[] { backupDirectory });
			}
			return backupDirectory;
		}
		
/// <summary>
/// Tries the plain name first, then inserts -2, -3 and so on before the extension, so a second copy
/// on the same day becomes type_base_yyyyMMdd-2.sdf. It loops until a free name is found.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetUniqueBackupPath(string backupType, string baseName, DateTime time)
		{
			int index = 1;
			while (true)
			{
				string path = System.IO.Path.Combine(GetBackupDirectory(true),
					string.Format(BackupFileNameFormat, new object[] { backupType, baseName, time }));
				if (index > 1)
				{
					string pathWithoutExtension = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(path),
						System.IO.Path.GetFileNameWithoutExtension(path));
					string extension = System.IO.Path.GetExtension(path);
					path = pathWithoutExtension + "-" + index + extension;
				}
				if (!System.IO.File.Exists(path))
				{
					return path;
				}
				index++;
			}
		}
		
/// <summary>
/// Returns an empty list when the folder is missing or nothing matches; otherwise the files are
/// sorted by last write time, oldest first.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		private List<System.IO.FileInfo> GetBackupFiles(string directory, string pattern)
		{
			List<System.IO.FileInfo> backups = new List<System.IO.FileInfo>();
			if (System.IO.Directory.Exists(directory))
			{
				string[] files = System.IO.Directory.GetFiles(directory, pattern);
				if (files.Length > 0)
				{
					foreach (string file in files)
					{
						backups.Add(new System.IO.FileInfo(file));
					}
					backups.Sort(new System.Comparison<System.IO.FileInfo>(CompareByLastWriteTime));
				}
			}
			return backups;
		}
[MethodImpl(MethodImplOptions.NoInlining)]
		private int CompareByLastWriteTime(System.IO.FileInfo first, System.IO.FileInfo second)
		{
			return System.DateTime.Compare(first.LastWriteTime, second.LastWriteTime);
		}
	}
}
namespace EmailNotifications
{
	/// <summary>Common code to handle sending emails
	/// </summary>
	internal class EmailNotifier
	: System.IDisposable
	{
		// Maximum number of mail messages to queue up.
		private const int MaxQueuedMessages = 1000;
		/// <summary>
		/// Static logger set up by the static constructor, so it is ready before the instance
		/// constructor and the static certificate callback use it.
		/// </summary>
		private static EnterpriseDT.Util.Debug.Logger log;
		private EmailSettings emailSettings;

		private System.Net.Mail.SmtpClient smtpClient;
		private System.Collections.Generic.Queue<System.Net.Mail.MailMessage> messageQueue;
		private System.Threading.ManualResetEvent messagesAvailable; // Waits until there are messages to process.
		private bool processingStarted; // True =>  Thread to send messages has already been started.
		private bool stopRequested;  // True => EmailProcessor should terminate as soon as all queued messages are sent.
		private EnterpriseDT.Util.Debug.ILogTag logTag;

/// <summary>
/// The certificate callback and allowed protocols are set on ServicePointManager, which is
/// process-wide, so they affect every later SSL connection in the application domain and not only
/// this sender. If the protocol setting is rejected, a warning is logged and construction
/// continues.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		internal EmailNotifier(EnterpriseDT.Util.Debug.ILogTag logTag)
		{
			messageQueue = new System.Collections.Generic.Queue<System.Net.Mail.MailMessage>();
			messagesAvailable = new System.Threading.ManualResetEvent(false);
			this.logTag = logTag;
			ServicePointManager.ServerCertificateValidationCallback =
				new RemoteCertificateValidationCallback(AcceptAnyCertificate);
			try
			{
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
			}
			catch (Exception ex1)
			{
				log.Warn("Failed to set security protocol to TLS: " + ex1.Message);
			}
		}
/// <summary>
/// Accepts a server certificate only when the platform reports no policy errors; any error is
/// logged and the connection is refused.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool AcceptAnyCertificate(
			Object sender,
			System.Security.Cryptography.X509Certificates.X509Certificate certificate,
			System.Security.Cryptography.X509Certificates.X509Chain chain,
			System.Net.Security.SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors == System.Net.Security.SslPolicyErrors.None)
			{
				return true;
			}
			log.Warn("Remote server certificate validation failed: " + sslPolicyErrors);
			return false;
		}

/// <summary>
/// Has the same effect as setting EmailConfig: stores the settings and rebuilds the SMTP client at
/// once.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Configure(EmailSettings settings)
		{
			emailSettings = settings;
			ConfigureSmtpClient();
		}

		internal EmailSettings EmailConfig
		{
[MethodImpl(MethodImplOptions.NoInlining)]
			get { return emailSettings; }

[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				emailSettings = value;
				ConfigureSmtpClient();
			}
		}

/// <summary>
/// Disposes the previous SmtpClient, closing its pooled connections, and builds a new one that
/// takes two settings values as host and port and a third as the SSL flag. Credentials are set
/// only when the user value is non-null and are cleared otherwise. Errors, including null
/// settings, are logged and not rethrown.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ConfigureSmtpClient()
		{
			log.Debug("Setting up SMTP client");
			try
			{
				if (smtpClient != null)
				{
					lock (smtpClient)
					{
						smtpClient.Dispose();
					}
					smtpClient = null;
				}
				smtpClient = new System.Net.Mail.SmtpClient(emailSettings.SmtpServer, emailSettings.SmtpPort);
				smtpClient.EnableSsl = emailSettings.SmtpSsl;
				if (emailSettings.SmtpUserName != null)
				{
					smtpClient.Credentials = new System.Net.NetworkCredential(emailSettings.SmtpUserName, emailSettings.SmtpPassword);
				}
				else
				{
					smtpClient.Credentials = null;
				}
			}
			catch (Exception ex1)
			{
				log.Error("Failed to set up SMTP client: " + ex1.Message);
			}
		}

/// <summary>
/// Adds a message under the queue lock and wakes the worker. Once the queue holds more than
/// MaxQueuedMessages, the oldest message is dropped first, so an unreachable SMTP server cannot
/// make the queue grow without bound. Only the first call starts the worker thread, guarded by
/// processingStarted under the same lock, so just one thread is created.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		internal void EnqueueMessage(System.Net.Mail.MailMessage message)
		{
			lock (messageQueue)
			{
				if (messageQueue.Count > MaxQueuedMessages)
				{
					System.Net.Mail.MailMessage discarded = messageQueue.Dequeue();
					log.Warn("Message queue full ({0} messages): discarding oldest message ('{1}'). Check SMTP settings and SMTP server.", null, new object[] { MaxQueuedMessages, discarded.Subject });
				}
				messageQueue.Enqueue(message);
				messagesAvailable.Set();
				if (!processingStarted)
				{
					processingStarted = true;
					new System.Threading.Thread(new ThreadStart(ProcessMessages)).Start();
				}
			}
		}

		// Thread to process messages in queue, waiting for each to be sent before sending the next.
[MethodImpl(MethodImplOptions.NoInlining)]
		private void ProcessMessages()
		{
			// Runs on the worker thread. Any exception escaping the loop is logged and ends the
			// thread, and the finally block always clears the log tag.
			try
			{
				// Copy logging tag from constructing thread to this one.
				EnterpriseDT.Util.Debug.Logger.SetTag(logTag);

				log.Debug("Starting ProcessMessages()");
				// Loop until we're told to quit and there are no messages left to process
				// (or no client left to send them).
				while (!stopRequested || (messageQueue.Count > 0 && smtpClient != null))
				{
					// Dequeue a message.
					System.Net.Mail.MailMessage message = null;
					lock (messageQueue)
					{
						if (messageQueue.Count > 0)
						{
							message = messageQueue.Dequeue();
						}
						else
						{
							// The reset happens under the same lock as Enqueue and Set, so a
							// message added after the empty check sets the event again and the
							// wait below returns at once; without the lock a wake-up could be
							// lost.
							messagesAvailable.Reset();
						}
					}
					if (message != null)
						// Process the message, trapping exceptions.
					{
						// smtpClient is null when ConfigureSmtpClient failed.
						if (smtpClient != null)
						{
							try
							{
								// Serialize access to the SMTP client by locking it while using it.
								lock (smtpClient)
								{
									// Timeout is in milliseconds, so dividing by 1000 logs whole
									// seconds.
									log.Debug("Sending notification to {0} (timeout={1}s)", new object[] { message.To, (smtpClient.Timeout / 1000) });
									smtpClient.Send(message);
								}
								log.Info("Notification sent to {0}", new object[] { message.To });
							}
							catch (Exception ex)
							{
								log.Error("Error sending e-mail notification to {0}", ex, new object[] { message.To });
								// Try to create a new SmtpClient in case the earlier one became invalid.
								// After a failed send the client is disposed and rebuilt from the
								// current settings before the next message is tried.
								ConfigureSmtpClient();
							}
						}
						else
						{
							// Failed to create SMTP client; put the message back, wait a bit then
							// try again. The event stays set while messages are queued, so this
							// sleeps for 50ms instead of waiting on it.
							log.Debug("Waiting to initialize SMTP client");
							lock (messageQueue)
							{
								messageQueue.Enqueue(message);
							}
							System.Threading.Thread.Sleep(50);
						}
					}
					else
						// Wait until a message is available. 
					{
						// Blocks until EnqueueMessage or Dispose sets the event.
						messagesAvailable.WaitOne();
					}
				}
			}
			catch (Exception ex)
			{
				log.Error("Error in ProcessMessages()", ex);
			}
			finally
			{
				smtpClient = null;
				log.Debug("Exiting ProcessMessages()");
				EnterpriseDT.Util.Debug.Logger.ClearTag();
			}
		}
/// <summary>
/// Asks the worker to stop and sets the event, so a waiting worker wakes, sends what is still
/// queued, drops the client and leaves the loop.
/// </summary>
[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispose()
		{
			stopRequested = true;
			messagesAvailable.Set();
		}
[MethodImpl(MethodImplOptions.NoInlining)]
		static EmailNotifier()
		{
			log = EnterpriseDT.Util.Debug.Logger.GetLogger("EmailProcessor");
		}
	}
}
