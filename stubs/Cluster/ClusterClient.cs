/*
 * Plain stand-in for the cluster's client side: the request that a secondary server sends to the primary
 * (not rebuilt here, see ClusterManager), and the two errors that Server's sync request catches and throws.
 */
using System;
using EnterpriseDT.Net.Ftp;

namespace ClusterClient
{
	internal class ExtendedFTPClient
	{
		private SecureFTPConnection connection;

		internal ExtendedFTPClient(SecureFTPConnection connection)
		{
			this.connection = connection;
		}

		internal void RequestSynchronization(Guid serverID)
		{
			throw new NotSupportedException("Cluster synchronisation is not available in this build");
		}
	}
}

namespace ClusterErrors
{
	internal class WrongServerException : Exception
	{
		internal WrongServerException(string connectionInfo) : base("Not the primary server")
		{
			ConnectionInfo = connectionInfo;
		}

		internal string ConnectionInfo { get; private set; }
	}
}

namespace ServerErrors
{
	internal class GeneralException : Exception
	{
		internal GeneralException(string message) : base(message)
		{
		}
	}
}
