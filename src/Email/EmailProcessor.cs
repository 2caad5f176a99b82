/*
 * Sends mail in the background through one SMTP client built from the configured notification
 * settings. QueueMessage adds messages to a bounded queue and starts the single worker thread on
 * first use. The worker takes messages in order, creates the client when needed, sends and
 * disposes each message, and waits on an event when the queue is empty. Changes to the settings
 * and Dispose go through the client lock, so they cannot swap the client out mid-send. Dispose
 * blocks until the worker has drained the queue, then stops the worker and releases the client.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Net.Security;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Notification;

using EnterpriseDT.Util.Debug;


namespace Email {
	/// <summary>
	/// Summary description for EmailProcessor.
	/// </summary>
	class EmailProcessor : IDisposable {
		#region Variables

		static Logger log = Logger.GetLogger("EmailProcessor");

		private NotificationInfo emailConfig;
		private SmtpClient smtpClient;
		/// <summary>
		/// Guards smtpClient. Monitor locks are reentrant, so ProcessMessages can call SetupClient
		/// while already holding this lock.
		/// </summary>
		private Object clientLock;
		private Queue<MailMessage> messageQueue;
		/// <summary>
		/// Set whenever a message is queued, and reset by the worker only after it finds the queue
		/// empty, so the worker never sleeps while messages are pending.
		/// </summary>
		private ManualResetEvent messageAvailable;
		/// <summary>
		/// Starts signaled so that Dispose returns at once if nothing was ever queued.
		/// </summary>
		private ManualResetEvent queueEmpty;
		private bool threadStarted;
		private bool stopping;
		private ILogTag logTag;

		#endregion

		#region Constructor and finalizer

		internal EmailProcessor(ILogTag tag) {
			clientLock = new Object();
			messageQueue = new Queue<MailMessage>();
			messageAvailable = new ManualResetEvent(false);
			queueEmpty = new ManualResetEvent(true);
			logTag = tag;

			// ServicePointManager settings apply to the whole process, not only to this
			// processor's connections.
			ServicePointManager.ServerCertificateValidationCallback = new
				RemoteCertificateValidationCallback(ValidateServerCertificate);

			// Some servers reject requests with "Secure connections are required
			// when client negotiates AUTH LOGIN" unless TLS is used.
			try {
				ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12 | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls;
			} catch (Exception ex) {
				log.Warn("Failed to set security protocol to TLS: " + ex.Message);
			}

		}


		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool ValidateServerCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors) {
			// Any policy error, such as a name mismatch or a broken chain, returns false, and the
			// connection is refused.
			if (errors == SslPolicyErrors.None)
				return true;
			log.Warn("Remote server certificate validation failed: " + errors);
			return false;
		}

		internal NotificationInfo EmailConfig {
			get {
				return emailConfig;
			}
			set {
				emailConfig = value;
				lock (clientLock) {
					// Dropping the client makes the worker rebuild it from the new settings before
					// its next send.
					if (smtpClient != null) ClearClient();
				}
			}
		}

		#endregion

		internal void SetupClient() {
			lock (clientLock) {
				log.Debug("Setting up SMTP client");
				try {
					smtpClient = new SmtpClient(emailConfig.SmtpServer, emailConfig.SmtpPort);
					smtpClient.EnableSsl = emailConfig.SmtpSsl;
					// The timeout is in milliseconds; the send log divides it by 1000, so it shows
					// 30.
					smtpClient.Timeout = 30000;	// 30 sec

					if (emailConfig.SmtpUserName != null)
						smtpClient.Credentials = new NetworkCredential(emailConfig.SmtpUserName, emailConfig.SmtpPassword);
					else
						smtpClient.Credentials = null;
				} catch (Exception ex) {
					log.Error("Failed to set up SMTP client: " + ex.Message);
					throw;
				}
			}
		}

		internal void QueueMessage(MailMessage message) {
			lock (messageQueue) {
				// Once more than 1000 messages are waiting, the oldest is dropped before each new
				// one is added, so an unreachable server cannot grow the queue without bound.
				if (messageQueue.Count > 1000) {
					var discardedMsg = messageQueue.Dequeue();
					log.Warn("Message queue full ({0} messages): discarding oldest message ('{1}'). Check SMTP settings and SMTP server.", null, 1000, discardedMsg.Subject);
				}
				messageQueue.Enqueue(message);
				// Reset before the worker is woken, so Dispose cannot see an empty signal while
				// this message is pending.
				queueEmpty.Reset();
				messageAvailable.Set();
				// The flag is checked and set under the queue lock, so only one worker thread is
				// ever started.
				if (!threadStarted) {
					threadStarted = true;
					new Thread(new ThreadStart(ProcessMessages)).Start();
				}
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ProcessMessages() {
			try {
				Logger.SetTag(logTag);
				log.Debug("Starting ProcessMessages()");
				
				while (!stopping) {
					MailMessage mailMessage = null;

					// Dequeue message
					lock (messageQueue) {
						if (messageQueue.Count > 0) {
							mailMessage = messageQueue.Dequeue();
							queueEmpty.Reset();
						} else {
							// This reset happens under the queue lock, so a message queued right
							// afterwards sets the event again and the WaitOne below does not miss
							// it.
							messageAvailable.Reset();
							queueEmpty.Set();
						}
					}

					if (mailMessage != null) {
						lock (clientLock) {
							// Send message
							try {
								// The client is built here lazily, both on first use and after a
								// settings change has cleared it.
								if (smtpClient == null) SetupClient();
								log.Info("Sending notification to {0} (timeout={1}s): Subject={2}", mailMessage.To, smtpClient.Timeout/1000, mailMessage.Subject);
								smtpClient.Send(mailMessage);
								log.Debug("Notification sent to {0}", mailMessage.To);
							} catch (Exception ex) {
								// A failed send is logged and that message is dropped, while the
								// loop goes on with the rest.
								log.Error("Error sending e-mail notification to {0}", ex, mailMessage.To);
							} finally {
								mailMessage.Dispose();
							}
						} // lock
					} else {
						// Wait for next message
						messageAvailable.WaitOne();
					}
				} // while
			} catch (Exception ex) {
				log.Error("Error in ProcessMessages()", ex);
			} finally {
				log.Debug("Exiting ProcessMessages()");
				Logger.ClearTag();
			}
		}


		#region Dispose

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void Dispose() {
			log.Info("Waiting for mail queue to empty");
			// queueEmpty is set only when the worker finds the queue empty after its last send has
			// finished, so this waits for all pending mail.
			queueEmpty.WaitOne();
			log.Info("Mail queue is empty");

			stopping = true;
			// Wakes a waiting worker so it sees stopping and leaves its loop.
			messageAvailable.Set();
			ClearClient();
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void ClearClient() {
			lock (clientLock) {
				// Dispose on smtp client was not introduced until .NET 2.0 sp 1
				// so we need to check if it's there
				if (smtpClient == null) return;
				var mi = smtpClient.GetType().GetMethod("Dispose");
				if (mi != null)
					mi.Invoke(smtpClient, new object[] { });
				smtpClient = null;
			}
		}
		#endregion
	}
}
