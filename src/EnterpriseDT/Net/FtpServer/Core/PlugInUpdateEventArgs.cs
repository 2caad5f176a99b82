/*
 * Carries one plug-in configuration row to update handlers, and the delegate is the signature that
 * PlugInManager.NotifyPlugInUpdates calls for each registered handler. The properties read the row
 * on each access rather than copying it, so they reflect its current values. Configuration and
 * ConfigurationPath come back as null when the column is null instead of being read directly.
 */
using System;
using EnterpriseDT.Net.FtpServer.Config;

namespace EnterpriseDT.Net.FtpServer.Core
{
	public delegate void PlugInUpdateEventHandler(object sender, PlugInUpdateEventArgs e);

	public class PlugInUpdateEventArgs : EventArgs
	{
		ConfigDataSet.PlugInRow plugInRow;

		public PlugInUpdateEventArgs(ConfigDataSet.PlugInRow plugInRow)
		{
			this.plugInRow = plugInRow;
		}

		public Guid PlugInIdentifier
		{
			get { return plugInRow.PlugInID; }
		}

		public string PlugInName
		{
			get { return plugInRow.Name; }
		}

		public bool IsSystemPlugIn
		{
			get { return plugInRow.System; }
		}

		public string PlugInConfiguration
		{
			get
			{
				if (plugInRow.IsConfigurationNull()) return null;

				return plugInRow.Configuration;
			}
		}

		public string PlugInConfigurationPath
		{
			get
			{
				if (plugInRow.IsConfigurationPathNull()) return null;
				
				return plugInRow.ConfigurationPath;
			}
		}
	}
}
