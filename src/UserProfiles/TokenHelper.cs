/*
 * Loads and unloads the Windows user profile of the account behind a WindowsIdentity through the
 * userenv.dll functions. LoadProfile passes the identity's token and name in a ProfileInfo block
 * and keeps the profile handle that Windows returns in a field. UnloadProfile hands that same
 * handle back, so it relies on an earlier successful LoadProfile on the same instance. Either
 * failure raises ServerErrorException with the Win32 error code and its system message text from
 * GetErrorMessage.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;

using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer;

using EnterpriseDT.Util.Debug;

namespace UserProfiles
{
	internal class TokenHelper
	{
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		private struct ProfileInfo
		{
			public int Size;
			public int Flags;
			[MarshalAs(UnmanagedType.LPTStr)]	
			public string UserName;
			[MarshalAs(UnmanagedType.LPTStr)]	
			public string ProfilePath;
			[MarshalAs(UnmanagedType.LPTStr)]	
			public string DefaultPath;
			[MarshalAs(UnmanagedType.LPTStr)]	
			public string ServerName;
			[MarshalAs(UnmanagedType.LPTStr)]	
			public string PolicyPath;
			public IntPtr ProfileHandle;
			public ProfileInfo(string pUser)
			{
				Size = 0;
				Flags = 0;
				UserName = pUser;
				ProfilePath = null;
				DefaultPath = null;
				ServerName = null;
				PolicyPath = null;
				ProfileHandle = IntPtr.Zero;
				// Size is zeroed first and set last because C# requires every struct field to be
				// assigned before this can be passed to Marshal.SizeOf; the native call reads the
				// structure size from this field.
				Size = Marshal.SizeOf(this);
			}
		}
		
		[DllImport("userenv.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern bool LoadUserProfile 
			(IntPtr hToken,
			ref ProfileInfo lpProfileInfo);
		
		[DllImport("userenv.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern bool UnloadUserProfile
			(
			IntPtr hToken,
			IntPtr lpProfileInfo
			);

		[DllImport("kernel32.dll", CharSet = CharSet.Auto)]
		private static extern unsafe int FormatMessage(int dwFlags, ref IntPtr lpSource,
			int dwMessageId, int dwLanguageId, ref String lpBuffer, int nSize, IntPtr *Arguments);

		private Logger logger;
		
		private WindowsIdentity identity;

		/// <summary>
		/// Stays IntPtr.Zero until LoadProfile succeeds, and is the value UnloadProfile passes back
		/// to Windows.
		/// </summary>
		private IntPtr userProfileHandle;

		internal TokenHelper(WindowsIdentity identity) 
		{
			this.logger = Logger.GetLogger("UserProfile");
			this.identity = identity;
		}

		internal void LoadProfile()
		{
            ProfileInfo userProfile = new ProfileInfo(identity.Name);
            logger.Debug("Loading user-profile for {0}", identity.Name);

			if (! LoadUserProfile (identity.Token,  ref userProfile))
			{
                // The error code is read straight after the failed call so that no later call can
                // overwrite the last error kept because of SetLastError=true.
                int errno = Marshal.GetLastWin32Error();                
                throw new ServerErrorException("Could not load user-profile for {0}: {1} ({2})", identity.Name, GetErrorMessage(errno), errno);
			}
            userProfileHandle = userProfile.ProfileHandle;

		}

		internal void UnloadProfile()
		{
			logger.Debug("Unloading user-profile for {0}", identity.Name);			
			if (!UnloadUserProfile(identity.Token, this.userProfileHandle)) 
			{
                int errno = Marshal.GetLastWin32Error();				
                throw new ServerErrorException("Could not unload user-profile for {0}: {1} ({2})", identity.Name, GetErrorMessage(errno), errno);								    								   				
			}
		}

      public static unsafe string GetErrorMessage(int errorCode)
      {
         int FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
         int FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
         int FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;
         int messageSize = 255;

         string lpMsgBuf = "";
         IntPtr ptrlpSource = new IntPtr();
         IntPtr prtArguments = new IntPtr();

         int dwFlags = FORMAT_MESSAGE_ALLOCATE_BUFFER | FORMAT_MESSAGE_FROM_SYSTEM |
                    FORMAT_MESSAGE_IGNORE_INSERTS;
         int retVal = FormatMessage(dwFlags, ref ptrlpSource, errorCode, 0, ref lpMsgBuf, messageSize, &prtArguments);
         // FormatMessage returns the length of the text, so zero means no message was found for
         // the code.
         if (0 == retVal)
         {
            throw new Exception("Failed to format message for error code " +
               errorCode + ". ");
         }
         return lpMsgBuf;
      }
	}
}
