/*
 * Pairs a log tag with the local time of construction; the tag can later be replaced, but the time
 * cannot.
 */
using System;

namespace EnterpriseDT.Util.Debug {
	public class LogTagHolder {

		private ILogTag tag;
		private DateTime addedTime;

		public LogTagHolder(ILogTag tag) {
			this.tag = tag;
			this.addedTime = DateTime.Now;
		}

		public DateTime AddedTime {
			get { return addedTime; }
		}

		public ILogTag LogTag {
			get {
				return tag;
			}

			set {
				tag = value;
			}
		}

	}

}
