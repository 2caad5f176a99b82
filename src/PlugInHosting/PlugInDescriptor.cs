/*
 * Holds what the host knows about one plug-in: its configuration row, its loaded type, the object
 * provider given to it, when it was loaded and any exception from loading. Name, identifier,
 * configuration and system flag are read from the row on each access. Load time and load exception
 * are set in the constructor and can be replaced later through their setters.
 */
using System;
using System.Reflection;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Config;

namespace PlugInHosting
{
	#region PlugInDescriptor

	internal class PlugInDescriptor :  IPlugInInfo
	{
		private IObjectProvider _objectProvider;

		private ConfigDataSet.PlugInRow _plugInRow;

		private Type _plugInType;

		private string _assemblyPath;

		private DateTime _timeLoaded;

		private Exception _initError;

		internal PlugInDescriptor(IObjectProvider objectProvider, ConfigDataSet.PlugInRow plugInRow, Type plugInType, DateTime timeLoaded, Exception initError)
		{
			_objectProvider = objectProvider;
			_plugInRow = plugInRow;
			_plugInType = plugInType;
			// An assembly path stored in the row takes precedence. Without one, the path comes
			// from the loaded type's assembly. If the type is also null, the path stays null.
			if(!plugInRow.IsAssemblyPathNull())
				_assemblyPath = plugInRow.AssemblyPath;
			else if (plugInType != null)
				_assemblyPath = plugInType.Assembly.Location;
			_timeLoaded = timeLoaded;
			_initError = initError;
		}

		public IObjectProvider ObjectProvider
		{
			get { return _objectProvider; }
		}

		public System.Guid PlugInIdentifier
		{
			get { return _plugInRow.PlugInID; }
		}

		public string PlugInName
		{
			get { return _plugInRow.Name; }
		}
		
		public string PlugInConfiguration
		{
			get 
			{
				// A database null in the typed row is returned as null, because reading the typed
				// property directly would throw.
				if(_plugInRow.IsConfigurationNull())
					return null;
				else
					return _plugInRow.Configuration; 
			}
		}

		public string PlugInConfigurationPath
		{
			get 
			{
				if(_plugInRow.IsConfigurationPathNull())
					return null;
				else
					return _plugInRow.ConfigurationPath; 
			}
		}
        
		public bool IsSystemPlugIn
		{
			get { return _plugInRow.System; }
		}

		public Type PlugInType
		{
			get { return _plugInType; }
		}

		public string AssemblyPath
		{
			get { return _assemblyPath; }
		}

		public DateTime GetLoadTime()
		{
			return _timeLoaded;
		}

		public void SetLoadTime(DateTime timeLoaded)
		{
			_timeLoaded = timeLoaded;
		}

		public Exception GetLoadException()
		{
			return _initError;
		}

		public void SetLoadException(Exception initError)
		{
			_initError = initError;
		}
	}

	#endregion	
}
