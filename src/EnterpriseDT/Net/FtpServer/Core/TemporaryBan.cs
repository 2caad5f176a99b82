using System;

namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Describes a banned IP address.
	/// </summary>
	[Serializable]
	public class TemporaryBan
	{
		private string ipAddress;
		private DateTime time;
		private int rejectCount;
	
		/// <summary>
		/// Creates a new instance of TemporaryBan.
		/// </summary>
		/// <param name="ipAddress">The banned address.</param>
		/// <param name="time">The time the IP address was attempted (likely during creation of this instance).</param>
		public TemporaryBan(string ipAddress, DateTime time)
		{
			rejectCount = 1;
			this.ipAddress = ipAddress;
			this.time = time;
        }

		/// <summary>
		/// Gets the banned IP Address.
		/// </summary>
		public string IPAddress
		{
			get { return ipAddress; }
		}

		/// <summary>
		/// Gets the time the IP address was attempted when the ban was created.
		/// </summary>
		public DateTime Time
		{
			get { return this.time; }
		}

		/// <summary>
		/// Gets the accumulated number of times the banned address has tried to connect.
		/// </summary>
		public int RejectCount
		{
			get { lock (this) { return rejectCount; } }
		}

		/// <summary>
		/// Increments the number of times the banned address has tried to connect.
		/// </summary>
		internal void IncrementRejectCount()
		{
			lock (this) { rejectCount++; }
		}

		/// <summary>
		/// Describes the ban as a string.
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} - {1} rejection(s) since {2}", ipAddress, rejectCount, time.ToString("yyyy-MM-dd HH:mm:ss"));
		}
	}
}
