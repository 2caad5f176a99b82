using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Trigger;
using Notification;
using UserSessions;


namespace Email {
	/// <summary>
	/// Built-in trigger that mails the configured events through the server's EmailProcessor.
	/// Its Configuration has one Name=value a line: SmtpServer, SmtpPort, SmtpUserName, SmtpPassword,
	/// SmtpSsl, From, To and Events (TriggerEventType names, comma-separated).
	/// </summary>
	class EmailTrigger : Trigger {
		private EmailProcessor emailProcessor;
		private string from, to;
		private List<TriggerEventType> events = new List<TriggerEventType>();

		public override void Initialize(IPlugInInfo info) {
			if (info.PlugInConfiguration == null) return;
			NotificationInfo config = new NotificationInfo();
			StringReader reader = new StringReader(info.PlugInConfiguration);
			string line;
			while ((line = reader.ReadLine()) != null) {
				int equals = line.IndexOf('=');
				if (equals < 0) continue;
				string value = line.Substring(equals + 1).Trim();
				switch (line.Substring(0, equals).Trim()) {
					case "SmtpServer": config.SmtpServer = value; break;
					case "SmtpPort": config.SmtpPort = int.Parse(value); break;
					case "SmtpUserName": config.SmtpUserName = value; break;
					case "SmtpPassword": config.SmtpPassword = value; break;
					case "SmtpSsl": config.SmtpSsl = bool.Parse(value); break;
					case "From": from = value; break;
					case "To": to = value; break;
					case "Events":
						foreach (string name in value.Split(','))
							events.Add((TriggerEventType)Enum.Parse(typeof(TriggerEventType), name.Trim(), true));
						break;
				}
			}
			emailProcessor = ((Server)info.ObjectProvider.GetObject("server")).EmailProcessor;
			emailProcessor.EmailConfig = config;
		}

		public override void OnTriggerEvent(TriggerEvent eventInfo) {
			if (!events.Contains(eventInfo.EventType)) return;
			ISession session = eventInfo.Session;
			string site = session != null ? ((BaseFtpSession)session).SiteName : eventInfo.SiteName;
			string user = session != null ? session.UserName : null;
			string error = eventInfo.Exception != null ? eventInfo.Exception.Message : null;
			string subject = string.Format("{0} by {1}: {2}{3}", eventInfo.EventType, user, eventInfo.Path, error != null ? " (failed)" : "");
			string body = string.Format("Event: {0}\r\nSite: {1}\r\nUser: {2}\r\nPath: {3}\r\nError: {4}\r\n", eventInfo.EventType, site, user, eventInfo.Path, error);
			emailProcessor.QueueMessage(new MailMessage(from, to, subject, body));
		}
	}
}
