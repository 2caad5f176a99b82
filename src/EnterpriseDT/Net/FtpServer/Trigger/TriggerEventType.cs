namespace EnterpriseDT.Net.FtpServer.Trigger
{
	/// <summary>
	/// The session events that triggers fire on.
	/// </summary>
	public enum TriggerEventType
	{
		LogIn,
		LogOut,
		Download,
		Upload,
		CreateFolder,
		DeleteFile,
		DeleteFolder,
		RenameFile,
		RenameFolder
	}
}
