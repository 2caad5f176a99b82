namespace EnterpriseDT.Net.FtpServer.Core
{
	using System;
	using EnterpriseDT.Util.Debug;
	
	/// <summary>
	/// A PlugIn has a short lifetime, being used to wrap another object. 
	/// To create a PlugIn, extend an existing PlugIn type, 
	/// implement additional interfaces as needed.  
	/// 
	/// <p>
	/// Note: Plugins must have a DEFAULT CONSTRUCTOR, i.e. one which takes
	/// no arguments, so that it can be loaded dynamically. 
	/// 
	/// </summary>
	public abstract class PlugIn : IPlugIn, IDisposable
	{
		private Guid			plugInId;
		private ILogTag		logTag;
		
		/// <summary>
		/// Generalized method to initialize parameters stored in PlugInInfo
		/// interface
		/// </summary>
		/// <param name="info">useful info supplied by FTP server host</param>
		public abstract void Initialize(IPlugInInfo info);
		
		/// <summary>
		/// Dispose call, which allows PlugIn to clean up resources
		/// </summary>
		public abstract void Dispose();

		/// <summary>
		/// Identifier, allowing to distinguish one type of PlugIn
		/// from another, without regard to version 
		/// </summary>
		public Guid PlugInIdentifier
		{
			get { return plugInId; }
			set { plugInId = value; }
		}

		/// <summary>
		/// Returns the log tag
		/// </summary>
		internal ILogTag GetLogTag()
		{
			return logTag;
		}

		/// <summary>
		/// Sets the log tag
		/// </summary>
		internal void SetLogTag(ILogTag value)
		{
			logTag = value;
		}
	}
}
