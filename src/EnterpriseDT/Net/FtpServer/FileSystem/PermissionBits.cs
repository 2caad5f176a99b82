using System;

namespace EnterpriseDT.Net.FtpServer.FileSystem
{
	/// <summary>
	/// Permission bits of a node; the stored permission codes hold them in hex.
	/// </summary>
	[Flags]
	public enum PermissionBits
	{
		None			= 0x000,
		FileRead		= 0x001,
		FileWrite		= 0x002,
		FileAppend		= 0x004,
		FileRename		= 0x008,
		FileDelete		= 0x010,
		FileExecute		= 0x020,
		DirList			= 0x040,
		DirChange		= 0x080,
		DirCreate		= 0x100,
		DirRename		= 0x200,
		DirDelete		= 0x400,
		IgnoreFilters	= 0x800,
		AllRead			= FileRead | DirList,
		AllWrite		= FileWrite | FileAppend | FileRename | FileDelete | DirCreate | DirRename | DirDelete,
		AllExecute		= FileExecute | DirChange,
		All				= AllRead | AllWrite | AllExecute | IgnoreFilters
	}
}
