/*
 * Event methods only enqueue; a timer callback, or StopTimer on the caller's thread, drains the
 * queue and passes each event of a registered site to every loaded trigger plug-in. Plug-ins are
 * created on the first drain and disposed by Dispose after a final flush. Nothing is delivered
 * periodically until StartTimer is called.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Trigger;
using EnterpriseDT.Util.Debug;
using FtpTriggerPlugins;
using PlugInManagement;
using UserSessions;

namespace Triggers
{
	/// <summary>
	/// Queues the sessions' trigger events and hands them, on its timer, to every trigger plug-in
	/// (a plug-in whose type implements IFtpTriggerPlugin) of the sites that the server registered.
	/// </summary>
	internal class TriggerManager : IDisposable
	{
		/// <summary>
		/// Due time and period in milliseconds: the first drain comes one second after StartTimer,
		/// then one every second.
		/// </summary>
		private const int Period = 1000;

		private static Logger log = Logger.GetLogger("TriggerManager");

		private PlugInManager plugInManager;
		private Server server;
		/// <summary>
		/// Its lock is held only to enqueue or dequeue, so sessions adding events never wait on
		/// plug-in work.
		/// </summary>
		private Queue<TriggerEvent> events = new Queue<TriggerEvent>();
		private List<string> siteNames = new List<string>();
		/// <summary>
		/// Null until the first drain; once set, even to an empty list, it is reused until Dispose
		/// clears it.
		/// </summary>
		private List<IFtpTriggerPlugin> triggers;
		private Timer timer;

		internal TriggerManager(PlugInManager plugInManager, Server server)
		{
			this.plugInManager = plugInManager;
			this.server = server;
		}

		internal void RegisterSite(string siteName)
		{
			lock (siteNames)
			{
				if (!siteNames.Contains(siteName))
					siteNames.Add(siteName);
			}
		}

		internal void StartTimer()
		{
			timer = new Timer(delegate { ProcessEvents(); }, null, Period, Period);
		}

		internal void StopTimer()
		{
			// Disposing stops new callbacks; the drain below then flushes what is still queued.
			if (timer != null)
				timer.Dispose();
			timer = null;
			ProcessEvents();
		}

		public void Dispose()
		{
			StopTimer();
			if (triggers != null)
				foreach (IFtpTriggerPlugin trigger in triggers)
					trigger.Dispose();
			triggers = null;
		}

		internal void LogIn(ISession session) { Add(new TriggerEvent(TriggerEventType.LogIn, session)); }

		internal void LogOut(ISession session) { Add(new TriggerEvent(TriggerEventType.LogOut, session)); }

		internal void Download(ISession session, string path, long bytes, Exception ex) { Add(new TriggerEvent(TriggerEventType.Download, session, path, bytes, ex)); }

		internal void Upload(ISession session, string path, long bytes, Exception ex) { Add(new TriggerEvent(TriggerEventType.Upload, session, path, bytes, ex)); }

		internal void CreateFolder(ISession session, string path, Exception ex) { Add(new TriggerEvent(TriggerEventType.CreateFolder, session, path, 0, ex)); }

		internal void DeleteFile(ISession session, string path, Exception ex) { Add(new TriggerEvent(TriggerEventType.DeleteFile, session, path, 0, ex)); }

		internal void DeleteFolder(ISession session, string path, Exception ex) { Add(new TriggerEvent(TriggerEventType.DeleteFolder, session, path, 0, ex)); }

		internal void RenameFile(ISession session, string path, string oldPath, Exception ex) { Add(new TriggerEvent(TriggerEventType.RenameFile, session, path, oldPath, 0, ex)); }

		internal void RenameFolder(ISession session, string path, string oldPath, Exception ex) { Add(new TriggerEvent(TriggerEventType.RenameFolder, session, path, oldPath, 0, ex)); }

		private void Add(TriggerEvent triggerEvent)
		{
			lock (events)
				events.Enqueue(triggerEvent);
		}

		private void ProcessEvents()
		{
			// Serializes the timer callback with a StopTimer flush, so plug-ins are never loaded
			// or called twice at once.
			lock (plugInManager)
			{
				if (triggers == null)
					triggers = LoadTriggers();
				while (true)
				{
					TriggerEvent triggerEvent;
					lock (events)
					{
						if (events.Count == 0)
							return;
						triggerEvent = events.Dequeue();
					}
					// The site is checked when handled, not when queued; an event of an
					// unregistered site is dequeued and dropped.
					lock (siteNames)
						if (!siteNames.Contains(((BaseFtpSession)triggerEvent.Session).SiteName))
							continue;
					foreach (IFtpTriggerPlugin trigger in triggers)
					{
						// A failing plug-in is logged and the others still get the event.
						try
						{
							trigger.OnTriggerEvent(triggerEvent);
						}
						catch (Exception ex)
						{
							log.Error("Trigger failed on " + triggerEvent.EventType, ex);
						}
					}
				}
			}
		}

		private List<IFtpTriggerPlugin> LoadTriggers()
		{
			List<IFtpTriggerPlugin> loaded = new List<IFtpTriggerPlugin>();
			foreach (string name in plugInManager.GetPlugInNames())
			{
				if (plugInManager.FindPlugInRow(name).IsNull("ClassName"))
					continue;
				try
				{
					Type type = plugInManager.GetPlugInType(name, false);
					// A null type or one not implementing IFtpTriggerPlugin is skipped; exceptions
					// from lookup or creation are logged and loading goes on with the next name.
					if (type != null && typeof(IFtpTriggerPlugin).IsAssignableFrom(type))
						loaded.Add((IFtpTriggerPlugin)plugInManager.CreatePlugIn(server, name, false));
				}
				catch (Exception ex)
				{
					log.Error("Cannot load trigger " + name, ex);
				}
			}
			return loaded;
		}
	}
}
