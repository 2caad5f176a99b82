using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using EnterpriseDT.Util;


namespace EnterpriseDT.Net.FtpServer.Core
{
	/// <summary>
	/// Represents a monitor count for a protocol and counter.
	/// </summary>
	[Serializable]
	public class MonitorSpec 
	{
        static MonitorSpec[]  all;
        static MonitorSpec[]  defaults;

		MonitorProtocol		protocol;
		MonitorCounter		counter;
		MonitorUnit			unit;
		[ NonSerialized ]
		ToStringDelegate	toString;

        static MonitorSpec()
        {
            List<MonitorSpec>  specs = new List<MonitorSpec>();

            foreach (MonitorCounter counter in Enum.GetValues(typeof(MonitorCounter)))
            {
                if (counter == MonitorCounter.COUNT)
                    continue;
                foreach (MonitorProtocol protocol in Enum.GetValues(typeof(MonitorProtocol)))
                {
                    if (protocol == MonitorProtocol.COUNT)
                        continue;
                    // All protocols at the moment
                    MonitorSpec  spec = new MonitorSpec(protocol, counter);
                    specs.Add(spec);
                    // Fix up cases where the counter is typed
                    if ((counter == MonitorCounter.BytesDownloaded) || (counter == MonitorCounter.BytesUploaded))
                    {
                        spec.Unit = MonitorUnit.Bytes;
                    }
                }
            }

            all = specs.ToArray();

            defaults = new MonitorSpec[]
            {
                new MonitorSpec(MonitorProtocol.Any, MonitorCounter.Logins),
                new MonitorSpec(MonitorProtocol.Any, MonitorCounter.FilesDownloaded),
                new MonitorSpec(MonitorProtocol.Any, MonitorCounter.FilesUploaded),
            };
        }
        
		public MonitorSpec(MonitorProtocol protocol, MonitorCounter counter, MonitorUnit unit)
		{
			this.protocol = protocol;
			this.counter = counter;
			Unit = unit;
		}

		public MonitorSpec(MonitorProtocol protocol, MonitorCounter counter)
            : this(protocol, counter, MonitorUnit.None)
		{
		}

        public MonitorProtocol Protocol
		{
            get { return protocol; }
            set { protocol = value; }
		}

        public MonitorCounter Counter
		{
            get { return counter; }
            set { counter = value; }
		}

        public MonitorUnit Unit
        {
            get { return unit; }
            set { unit = value; }
        }

        public string Code
        {
            get { return counter + "/" + protocol; }
        }

        public static MonitorSpec Parse(string s)
        {
            foreach (MonitorSpec spec in MonitorSpec.All)
            {
                if (spec.Code == s || spec.ToString() == s)
                    return spec;
            }

            throw new FormatException("Invalid MonitorSpec " + s);
        }

        public static MonitorSpec[] All
        {
            get { return all; }
        }

        public static MonitorSpec[] Defaults
        {
            get { return defaults; }
        }

		public override bool Equals(object obj)
		{
			if (  ! (obj is MonitorSpec) )
				return  false;
			MonitorSpec  other = (MonitorSpec) obj;
			return  other.Protocol == Protocol  &&  other.Counter == Counter;
		}

		public override int GetHashCode()
		{
			return  ((int) protocol) * 9 + ((int) counter);
		}

		public ToStringDelegate ToStringDelegate
		{
			get  { return  toString; }
			set  { toString = value; }
		}

		public override string ToString()
		{
			if (toString != null)
				return  toString(this);
			return  protocol + "/" + counter;		// Protocol/CounterName
		}

		// A counter name cleaned up for showing to users
		public string ToString(bool includeProtocol)
		{
			if (  ! includeProtocol )
				return  PrettyName.GetPrettyName(counter.ToString());

			// Pretty-ify protocol name
			string  protocolName = "";
			switch (protocol)
			{
				case MonitorProtocol.Any:
					protocolName = "All";
					break;
				case MonitorProtocol.FTP:
					protocolName = "FTP/FTPS";
					break;
				case MonitorProtocol.FTPSImplicit:
					protocolName = "FTPS Implicit";
					break;
				case MonitorProtocol.HTTP:
					protocolName = "HTTP";
					break;
				case MonitorProtocol.SSH:
					protocolName = "SFTP/SCP/SSH";
					break;
			}
		
			return  protocolName + " - " + PrettyName.GetPrettyName(counter.ToString());
		}
	}




	/// <summary>
	/// Complete reference to a SiteID plus a MonitorSpec.
	/// </summary>
	[ Serializable ]
	public class SiteMonitorSpec 
	{
		private Guid				siteID;
		private MonitorSpec			spec;

		public SiteMonitorSpec(Guid siteID, MonitorSpec spec)
		{
			this.siteID = siteID;
			this.spec = spec;
		}

		public MonitorSpec Spec
		{
			get  { return  spec; }
			set  { spec = value; }
		}

		public Guid SiteID
		{
			get  { return  siteID; }
			set  { siteID = value; }
		}

		public override bool Equals(object obj) 
		{
			SiteMonitorSpec  other = obj as SiteMonitorSpec;
			if (other == null)
				return  false;
			return	SiteID.Equals(other.SiteID)
					&&
					Spec.Equals(other.Spec);
		}

		public override int GetHashCode()
		{
			return	siteID.GetHashCode()
					+
					spec.GetHashCode();
		}

		public override string ToString()
		{
			return  spec.ToString();
		}
    }




	/// <summary>
	/// Encapsulates data for a table of monitor counts.
	/// </summary>
	[ Serializable ]
    public class MonitorData : ISerializable
	{
		// Columns of specs; rows of time-offset -> values
		private List<SiteMonitorSpec>		specs;
		private DateTime					timeReference;		// UTC
		private Dictionary<int, List<int>>	values;					// Key is time offset in milliseconds; value is MonitorSpec values 0-n


		public MonitorData(DateTime timeReference)
		{
			this.specs = new List<SiteMonitorSpec>();
			this.values = new Dictionary<int, List<int>>();
			this.timeReference = timeReference;
		}

		/// <summary>
		/// Allocates an empty table with columns/specs set to the given list.
		/// </summary>
		public MonitorData(DateTime timeReference, List<MonitorSpec> specs)
		{
			this.specs = new List<SiteMonitorSpec>();
			this.values = new Dictionary<int, List<int>>();
			this.timeReference = timeReference;
			foreach (MonitorSpec spec in specs)
				this.specs.Add(new SiteMonitorSpec(Guid.Empty, spec));
		}

		public void AddData(Dictionary<int, List<int>> values)
		{
			foreach (int offset in values.Keys)
			{
				if (this.values.ContainsKey(offset) == false)
				{
                    this.values[offset] = new List<int>(values[offset]);
					continue;
				}

				for (int i = 0; i < specs.Count; i++)
				{
					this.values[offset][i] += values[offset][i];
				}
			}
		}

		public void AppendData(List<SiteMonitorSpec> specs, Dictionary<int, List<int>> values)
		{
			this.specs.AddRange(specs);
			foreach (int offset in values.Keys)
			{
				if (this.values.ContainsKey(offset) == false)
					this.values[offset] = new List<int>();

				this.values[offset].AddRange(values[offset]);
			}
		}

		/// <summary>
		/// Incrementally adds data to our structure.  The specs and values are assumed
		/// to map 1-1.
		/// </summary>
		public void AddData(Guid siteID, MonitorSpec[] specs, Dictionary<int, int[]> values)
		{
			foreach (MonitorSpec spec in specs)
			{
				this.specs.Add(new SiteMonitorSpec(siteID, spec));
			}
			foreach (int offset in values.Keys)
			{
				if (this.values.ContainsKey(offset) == false)
					this.values[offset] = new List<int>();

				this.values[offset].AddRange(values[offset]);
			}
		}

		public DateTime TimeReference
		{
			get  { return  timeReference; }
		}

		public List<SiteMonitorSpec> Specs
		{
			get  { return  specs; }
		}

		public Dictionary<int, List<int>> AllValues
		{
			get  { return  values; }
		}

		public Dictionary<DateTime, int> GetSpecValues(SiteMonitorSpec spec)
		{
			int  specOffset = -1;
			for (int i = 0;  i < specs.Count;  i++)
			{
                if (spec.Equals(specs[i]))
				{
					specOffset = i;
					break;
				}
			}
			if (specOffset < 0)
				throw new ArgumentException("Unknown MonitorSpec " + spec.Spec.Code);

			Dictionary<DateTime, int>  result = new Dictionary<DateTime, int>();
			foreach (int offset in values.Keys)
			{
				result[timeReference.AddMilliseconds(offset)] = values[offset][specOffset];
			}

			return  result;
		}

		
		//
		// Serialization/ISerializable
		//

		/// <summary>
		/// Construct from serialized form
		/// </summary>
		/// 
		public MonitorData(SerializationInfo info, StreamingContext context)
		{
			this.specs = new List<SiteMonitorSpec>();
			this.values = new Dictionary<int, List<int>>();

			// Get SiteMonitorSpecs directly (assume they're basic types)
			specs = new List<SiteMonitorSpec>((SiteMonitorSpec[]) info.GetValue("Columns", typeof(SiteMonitorSpec[])));

			// Next, get the time reference.  Reconstruct its original value, as we stored
			// its ticks (count of 100ns units).  Because serialization puts all ticks in
			// UTC, (and DateTime.Ticks doesn't, which is why we stored them), we normalize 
			// by bouncing twice.
			long  lticks = (long) info.GetValue("TimeReference", typeof(long));
			DateTime  utc = new DateTime(lticks).ToLocalTime();
			timeReference = utc.ToLocalTime();

			// Get the time offsets.  The method we use returns a comma-delimited list of ints;
			//  we split it up the the actual list.
			string  sOffsets = info.GetString("TimeOffsets");
			List<int>  offsets = new List<int>();
			values = new Dictionary<int, List<int>>();
			foreach (string s in sOffsets.Split(','))
			{
				if (s.Length == 0)
					continue;
				int  offset = int.Parse(s);
				offsets.Add(offset);
				values[offset] = new List<int>();
			}

			// Finally, get our matrix of magnitudes.  They're also stupid serialized, so parse them.
			for (int col = 0;  col < specs.Count;  col++)
			{
				int  row = 0;
				string  dataString = info.GetString("Column" + col);
				if (dataString.Length == 0)
					continue;
				foreach (string s in dataString.Split(','))
					values[offsets[row++]].Add(int.Parse(s));
			}
		}

		/// <summary>
		/// Called during serialization
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Set SiteMonitorSpecs directly (assume they're basic types)
			info.AddValue("Columns", specs.ToArray());

			// Save timeReference; SerializationInfo doesn't do the right thing if we
			// save it as-is, so just do it as a long (count of 100ns units).
            // DateTime doesn't handle conversion to/from UTC=>local or vice-versa
            // correctly, so we just save it in UTC here.
			info.AddValue("TimeReference", timeReference.ToUniversalTime().Ticks);

			// Save the time offsets map by comma-delimiting it.
			bool  first = true;
			StringBuilder  sb = new StringBuilder();
			foreach (int offset in values.Keys)
			{
				if (  ! first )
					sb.Append(",");
				first = false;
				sb.Append(offset);
			}
			info.AddValue("TimeOffsets", sb.ToString());

			// Finally the values (same insanity as we had for offsets, above first)
			for (int col = 0;  col < specs.Count;  col++)
			{
				first = true;
				sb = new StringBuilder();
				foreach (int offset in values.Keys)
				{
					if (  ! first )
						sb.Append(",");
					first = false;
					sb.Append(values[offset][col]);
				}
				info.AddValue("Column" + col, sb.ToString());
			}
		}
	}





    /// <summary>
    /// Current status of a site
    /// </summary>
	[ Serializable ]
    public class SiteStatus
	{
		private Guid  siteID;
		private ProtocolStatus[]  statuses;

		public SiteStatus(Guid siteID, ProtocolStatus[] statuses)
		{
			this.siteID = siteID;
			this.statuses = statuses;
		}

		public Guid SiteID
		{
			get  { return  siteID; }
		}

		public ProtocolStatus[] ProtocolStatuses
		{
			get  { return  statuses; }
		}
	}




    /// <summary>
    /// Current status of a protocol
    /// </summary>
	[ Serializable ]
	public class ProtocolStatus
	{
		string  protocol;
		int	    port;
		bool	isListening;
		string[]  errors;

		public ProtocolStatus(string protocol, int port)
		{
			this.protocol = protocol;
			this.port = port;
			isListening = false;
		}

		public string Protocol
		{
			get  { return  protocol; }
		}

        public int Port
		{
            get { return port; }
		}

		public void Update(int port, bool isListening)
		{
			this.port = port;
			this.isListening = isListening;
		}

		public bool IsListening
		{
			get  { return  isListening; }
		}

		public string[] Errors
		{
			get  { return  errors; }
			set  { errors = value; }
		}

		/// <summary>
		/// Clear out any errors and mark as not-running.
		/// </summary>
		public void Clear()
		{
			isListening = false;
			errors = null;
		}
	}

}
