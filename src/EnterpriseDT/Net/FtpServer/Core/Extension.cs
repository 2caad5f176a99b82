namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;
	
	/// <summary>
	/// Note: Extensions must have a DEFAULT CONSTRUCTOR, i.e. one which takes
	/// no arguments, so that it can be loaded dynamically.
	/// </summary>
	public class Extension : PlugIn
	{
		/// <summary>
		/// Information about this extension. This variable
		/// is assigned in the Initialize method, and provides
		/// convenient access to the information
		/// in IPlugInInfo
		/// </summary>
		protected IPlugInInfo plugInInfo;
		
		/// <summary>
		/// Initialize method saves the information provided
		/// in the plugInInfo protected variable
		/// </summary>
		/// <param name="info">Information provided about this extension</param>
		public override void Initialize(IPlugInInfo info)
		{
			plugInInfo = info;
		}
		
		/// <summary>
		/// Property ExtensionConfiguration. When the Initialize method has
		/// been called, this property contains the configured data. 
		/// 
		/// This property is used by Plugins supporting XML configuration.
		/// </summary>
		/// <value>or null if the configuration is absent</value>
		public string ExtensionConfiguration
		{
			get { return plugInInfo.PlugInConfiguration; }
		}
		
		/// <summary>
		/// Property ExtensionConfigurationPath. When the Initialize method has
		/// been called, this property contains the configuration path, if
		/// any. 
		/// 
		/// This property is used by PlugIns supporting XML configuration.
		/// </summary>
		/// <value>or null if no path was specified</value>
		public string ExtensionConfigurationPath
		{
			get { return plugInInfo.PlugInConfigurationPath; }
		}
		
		/// <summary>
		/// Property ExtensionIdentifier. When the Initialize method has
		/// been called, this property contains the identifier for this
		/// type of extension. 
		/// 
		/// Note: An extension's identifier must be unique from
		/// any other extension installed.
		/// </summary>
		public Guid ExtensionIdentifier
		{
			get { return plugInInfo.PlugInIdentifier; }
		}
		
		/// <summary>
		/// Property ExtensionName. When the Initialize method has
		/// been called, this property contains the name for the extension
		/// </summary>
		/// <seealso cref="ExtensionIdentifier" />
		public string ExtensionName
		{
			get { return plugInInfo.PlugInName; }
		}
		
		/// <summary>
		/// Dispose method does nothing
		/// </summary>
		public override void Dispose()
		{
		}
	}
}
