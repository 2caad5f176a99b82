/*
 * Serializable data holders in the FTP server's Admin namespace. ConnectionInfo carries the
 * details of one session: its times, user, site, ports, protocol, admin flag and disk usage.
 * FileSystemEntry describes a drive, directory or file, can hold child entries, and compares equal
 * by full path. CertificateInfo holds certificate subject fields, a validity window and a key
 * size, and offers a ready-filled Default. Apart from the derived fields set in FileSystemEntry's
 * constructors, the types only store and return values.
 */
using System;
using System.IO;

namespace EnterpriseDT.Net.FtpServer.Admin
{
	/// <summary>
	/// Connection information.
	/// </summary>
	[Serializable]
	public class ConnectionInfo
	{
		private int sessionID;

		private Guid siteID;

		private DateTime connectTime;

		private DateTime loginTime;

		private string userName;

		private string siteName;

		private int localPort;

		private string remoteAddress;

		private int remotePort;

		private string protocol;

		private bool isAdminConnection;

		private long diskUsage;


		/// <summary>
		/// 
		/// </summary>
		public DateTime ConnectTime
		{
			get
			{
				return connectTime;
			}
			set
			{
				connectTime = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public DateTime LoginTime
		{
			get
			{
				return loginTime;
			}
			set
			{
				loginTime = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string SiteName
		{
			get
			{
				return siteName;
			}
			set
			{
				siteName = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public Guid SiteID
		{
			get
			{
				return siteID;
			}
			set
			{
				siteID = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string UserName
		{
			get
			{
				return userName;
			}
			set
			{
				userName = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public int SessionID
		{
			get
			{
				return sessionID;
			}
			set
			{
				sessionID = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public int LocalPort
		{
			get
			{
				return localPort;
			}
			set
			{
				localPort = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string RemoteAddress
		{
			get
			{
				return remoteAddress;
			}
			set
			{
				remoteAddress = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public int RemotePort
		{
			get
			{
				return remotePort;
			}
			set
			{
				remotePort = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string Protocol
		{
			get
			{
				return protocol;
			}
			set
			{
				protocol = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public bool IsAdminConnection
		{
			get
			{
				return isAdminConnection;
			}
			set
			{
				isAdminConnection = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public long DiskUsage
		{
			get
			{
				return diskUsage;
			}
			set
			{
				diskUsage = value;
			}
		}
	}


	/// <summary>
	/// 
	/// </summary>
	[Serializable]
	public class FileSystemEntry
	{
		private string name;
		
		private string fullName;
		
		private DateTime lastWriteTime;
		
		private string type;

		/// <summary>
		/// Children is excluded from serialization, so a deserialized entry has null Children and
		/// each level of the tree must be sent on its own.
		/// </summary>
		[NonSerialized]
		private FileSystemEntry [] children;


		/// <summary>
		/// 
		/// </summary>
		/// <param name="info"></param>
		public FileSystemEntry(DriveInfo info)
		{
			// The display name and the path differ for drives. For example, Name "C:\" with label
			// "Data" gives name "C:\ [Data]" while fullName stays "C:\", so equality and hashing
			// use the bare drive path.
			name = info.Name + " [" + info.VolumeLabel + "]";
			fullName = info.Name;
			// Drives carry no write time, so MinValue stands in as the earliest possible time.
			lastWriteTime = DateTime.MinValue;
			type = "Drive";
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="fullName"></param>
		/// <param name="type"></param>
		public FileSystemEntry(string fullName, string type)
		{
			// Path.GetFileName keeps only the text after the last separator, so "/pub/docs" gives
			// "docs", while a path ending in a separator gives an empty name.
			this.name = Path.GetFileName(fullName);
			this.fullName = fullName;
			// The time is taken at construction and is not read from disk.
			this.lastWriteTime = DateTime.Now;
			this.type = type;
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="info"></param>
		public FileSystemEntry(FileSystemInfo info)
		{
			name = info.Name;
			fullName = info.FullName;
			lastWriteTime = info.LastWriteTime;

			// Only the Directory attribute is tested, so every other entry, whatever its other
			// attributes, is typed "File".
			if ((info.Attributes & FileAttributes.Directory) != 0)
			{
				type = "Directory";
			}
			else
			{
				type = "File";
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string Name
		{
			get
			{
				return name;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string FullName
		{
			get
			{
				return fullName;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public DateTime LastWriteTime
		{
			get
			{
				return lastWriteTime;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public string Type
		{
			get
			{
				return type;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		public FileSystemEntry [] Children
		{
			get
			{
				return children;
			}
			set
			{
				children = value;
			}
		}


		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			// Equality depends only on FullName, compared ordinally and case-sensitively, so
			// "C:\A" and "c:\a" are different entries, while the same path reached as a drive and
			// as a directory is equal.
			return ((FileSystemEntry)obj).FullName == FullName;
		}


		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			// The hash uses the same fullName as Equals, so equal entries land in the same bucket
			// of hash-based collections.
			return fullName.GetHashCode();
		}
	}


	/// <summary>
	/// Certificate info structure.
	/// </summary>
	[Serializable]
	public class CertificateInfo
	{
		/// <summary>
		/// 
		/// </summary>
		public static CertificateInfo Default
		{
			get
			{
				// Each read builds a new instance, so callers may change the result without
				// affecting later reads. Validity starts two days before the current local time
				// and ends five years after it.
				return new CertificateInfo()
				{
					CommonName = "localhost",
					Organization = "Company",
					OrganizationalUnit = "Department",
					Street = "Street",
					Locality = "Locality",
					State = "State",
					Country = "AU",
					NotBefore = DateTime.Now.AddDays(-2),
					NotAfter = DateTime.Now.AddYears(5),
					KeySize = 1024
				};
			}
		}

		string commonName;
		string organization;
		string organizationalUnit;
		string street;
		string locality;
		string state;
		string country;
		/// <summary>
		/// dateFrom and dateTo are exposed as NotBefore and NotAfter; nothing here checks that
		/// dateFrom is earlier than dateTo.
		/// </summary>
		DateTime dateFrom;
		DateTime dateTo;
		int keySize;

		/// <summary>
		/// 
		/// </summary>
		public string CommonName
		{
			get { return commonName; }
			set { commonName = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public string Organization
		{
			get { return organization; }
			set { organization = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public string OrganizationalUnit
		{
			get { return organizationalUnit; }
			set { organizationalUnit = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public string Street
		{
			get { return street; }
			set { street = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public string Locality
		{
			get { return locality; }
			set { locality = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public string State
		{
			get { return state; }
			set { state = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public string Country
		{
			get { return country; }
			set { country = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public DateTime NotBefore
		{
			get { return dateFrom; }
			set { dateFrom = value; }
		}
		/// <summary>
		/// 
		/// </summary>
		public DateTime NotAfter
		{
			get { return dateTo; }
			set { dateTo = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public int KeySize
		{
			get { return keySize; }
			set { keySize = value; }
		}
	}
}
