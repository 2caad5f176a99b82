using System;

using EnterpriseDT.Util;
using EnterpriseDT.Net.FtpServer.Core;

namespace EnterpriseDT.Net.FtpServer.FileSystem {

  /// <summary>A base virtual file system adapter implementing some of the basic policies for virtual file system plug-ins.</summary>
  public class VirtualFileSystemAdapter : FileSystemAdapter, EnterpriseDT.Net.FtpServer.Core.IPlugIn, IDisposable {

    /// <summary>Whether a directory exists at the specified location.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The mount mode of the operation</param>
    /// <param name="path">The path to request</param>
    /// <returns>Whether the directory exists</returns>
    public override bool DirectoryExists(ISession session, IFileSystemNode node, string path) {
      return GetFileSystemStore().GetFileByPath(session, PathUtil.Combine(node.GetPath(session), path)).IsMountPoint();
    }

    /// <summary>Get the modified time of the virtual directory.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The mount mode of the operation</param>
    /// <param name="path">The path to request</param>
    /// <returns>The modified time of the mounted node</returns>
    public override DateTime GetModifiedTime(ISession session, IFileSystemNode node, string path) {
      return node.ModifiedTime;
    }

    /// <summary>Create a virtual file system directory.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The mount mode of the operation</param>
    /// <param name="path">The path to request</param>
    public override void CreateDirectory(ISession session, IFileSystemNode node, string path) {
      throw new VirtualFilePermissionException("Cannot create subdirectory inside virtual directory");
    }

    /// <summary>Delete a file.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The mount mode of the operation</param>
    /// <param name="path">The file path to request</param>
    public override void DeleteFile(ISession session, IFileSystemNode node, string path) {
      throw new VirtualFilePermissionException("Cannot delete file inside virtual directory");
    }

    /// <summary>Delete a directory.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The mount mode of the operation</param>
    /// <param name="path">The directory path to request</param>
    public override void DeleteDirectory(ISession session, IFileSystemNode node, string path) {
      throw new VirtualFilePermissionException("Cannot delete directory inside virtual directory");
    }
  }
}
