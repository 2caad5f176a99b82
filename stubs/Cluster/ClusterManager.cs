/*
 * Plain stand-in for the cluster manager, which keeps the config of several servers in step (a server that
 * commands other machines; not rebuilt here). Server.Start creates it on every start and starts its timer only
 * on the primary of a multi-server install; this stand-in runs that timer and syncs nothing.
 */
using System.Threading;
using EnterpriseDT.Net.FtpServer.Config;
using EnterpriseDT.Util.Debug;
using ServerConfig;
using Triggers;

namespace Clustering
{
	internal class ClusterManager
	{
		private static Logger log = Logger.GetLogger("ClusterManager");

		private ILogTag logTag;
		private Timer clusterTimer;

		internal ClusterManager(ConfigStore configStore, ConfigDataSet config, TriggerManager triggerManager, ILogTag logTag)
		{
			this.logTag = logTag;
		}

		internal void InitializeFiles()
		{
		}

		internal void StartClusterTimer(object state, int period)
		{
			clusterTimer = new Timer(delegate { log.Debug("Cluster synchronisation is not available in this build"); }, state, period, period);
		}

		internal void EndTimers()
		{
			if (clusterTimer != null)
				clusterTimer.Dispose();
			clusterTimer = null;
		}

		internal void JoinStoppedThread()
		{
		}
	}
}
