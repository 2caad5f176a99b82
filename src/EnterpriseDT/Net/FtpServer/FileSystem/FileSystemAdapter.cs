using System;
using System.IO;

using EnterpriseDT.Net.FtpServer.Core;

using Services;
using VirtualFileSystem;

namespace EnterpriseDT.Net.FtpServer.FileSystem {

  /// <summary>An adapter for a virtual file system.</summary>
  public class FileSystemAdapter : EnterpriseDT.Net.FtpServer.Core.Extension {
    /// <summary>The file system provider tied to this adapter.</summary>
    private VirtualFileSystemProvider engine;

    /// <summary>This instance's GUID.</summary>
    private Guid id;

    /// <summary>The name of the adapter.</summary>
    private string name;

    /// <summary>Whether this is a system adapter.</summary>
    private bool isSystem;

    /// <summary>Instantiate the adapter.</summary>
    protected FileSystemAdapter()
      : this(false) { }

    /// <summary>Instantiate the adapter specifying whether it handles permissions.</summary>
    protected FileSystemAdapter(bool handlesPermissions) {
      this.handlesPermissions = handlesPermissions;
    }

    /// <summary>The file system provider tied to this adapter.</summary>
    internal VirtualFileSystemProvider GetFileSystemStore() {
      return engine;
    }

    /// <summary>The identifier of this plug-in.</summary>
    protected Guid Identifier {
      get {
        return id;
      }
    }

    /// <summary>The name of this plug-in.</summary>
    protected string Name {
      get {
        return name;
      }
    }

    /// <summary>Whether this is a system plug-in.</summary>
    protected bool IsSystem {
      get {
        return isSystem;
      }
    }

    private readonly bool handlesPermissions;

    /// <summary>Whether this file system handles Permissions.</summary>
    public bool HandlesPermissions {
      get {
        return handlesPermissions;
      }
    }

    /// <summary>The path delimiter that this adapter uses.</summary>
    public virtual string PathDelimiter {
      get {
        return "\\";
      }
    }

    /// <summary>Initialize your plug-in with the information provided.</summary>
    /// <param name="info">the plug-in info object</param>
    public override void Initialize(IPlugInInfo info) {
      base.Initialize(info);
      if (info.ObjectProvider != null) {
        engine = (VirtualFileSystemProvider)
                 info.ObjectProvider.GetObject("filesystem");
      }
      id = info.PlugInIdentifier;
      name = info.PlugInName;
      isSystem = info.IsSystemPlugIn;
    }

    /// <summary>Dispose the adapter.</summary>
    public override void Dispose() {
      // do nothing
    }

    /// <summary>If required, the file path as required by this file system if different to the Virtual path </summary>
    public virtual string GetAdapterFilePath(ISession session, IFileSystemNode node, string path) {
      return path;
    }

    /// <summary>Whether a file exists at the specified location.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The virtual path to query (PhysFile|VirtFile|VirtFolder)</param>
    /// <returns>Whether the file exists</returns>
    public virtual bool FileExists(ISession session, IFileSystemNode node, string path) {
      return false;
    }

    /// <summary>Whether a directory exists at the specified location.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The virtual path to query (Phys|VirtFolder)</param>
    /// <returns>Whether the file exists</returns>
    public virtual bool DirectoryExists(ISession session, IFileSystemNode node, string path) {
      return false;
    }

    /// <summary>Get the stream that will be used to read from the file system.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The virtual path to request (Phys|VirtFolder)</param>
    /// <returns>The stream to use for reading the specified file</returns>
    public virtual System.IO.Stream GetReadStream(ISession session, IFileSystemNode node, string path) {
      throw new NotStreamableException(VirtualPath.CombinePaths(node.GetPath(session), path));
    }

    /// <summary>Called when the given read stream is just closed by the file system.</summary>
    public virtual void OnReadStreamClosed(ISession session, IFileSystemNode node, string path, System.IO.Stream stream) {
    }

    /// <summary>Get the stream that will be used to write to the file system.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The virtual path to request (PhysFile|VirtFile)</param>
    /// <param name="mode">The mode to open the stream in</param>
    /// <returns>The stream to use when writing to the specified file</returns>
    public virtual System.IO.Stream GetWriteStream(ISession session, IFileSystemNode node, string path, VirtualFileMode mode) {
      throw new NotStreamableException(VirtualPath.CombinePaths(node.GetPath(session), path));
    }

    /// <summary>Called when the given write stream is just closed by the file system.</summary>
    public virtual void OnWriteStreamClosed(ISession session, IFileSystemNode node, string path, System.IO.Stream stream) {
    }

    /// <summary>Get an array of file infos for all available files in the given directory.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The directory path to request (PhysFile|VirtFile|PhysFolder|VirtFolder)</param>
    /// <param name="pattern">The pattern as passed from the FTP client</param>
    public virtual VirtualFileInfo[] GetFileInfos(ISession session, IFileSystemNode node, string path, string pattern) {
      if (!DirectoryExists(session, node, path)) {
        throw new VirtualDirectoryNotFoundException(path);
      }

      return new VirtualFileInfo[0];
    }

    /// <summary>Determine whether the length of the file is known at the present moment.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The file path to request (Phys|VirtFile)</param>
    /// <returns>True if the file length is known, False if not</returns>
    public virtual bool IsFileLengthKnown(ISession session, IFileSystemNode node, string path) {
      return false;
    }

    /// <summary>Get the length of the file at the given path.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The file path to request (Phys|VirtFile|VirtFolder)</param>
    /// <returns>The size of the file in bytes</returns>
    public virtual long GetFileLength(ISession session, IFileSystemNode node, string path) {
      if (!FileExists(session, node, path)) {
        throw new VirtualFileNotFoundException(path);
      }

      return 0;
    }

    /// <summary>Get the modified time of the file or VirtFolder at the given path.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The file path to request -- physical or virtual file (Physical|VirtFile)</param>
    /// <returns>The modified time of the file</returns>
    public virtual DateTime GetModifiedTime(ISession session, IFileSystemNode node, string path) {
      if (!FileExists(session, node, path)) {
        throw new VirtualFileNotFoundException(path);
      }

      return DateTime.Now;
    }

    /// <summary>Set the modified time of the file at the given path, or VirtFolder at the given path if the virtual file system supports it.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The file path to request -- physical or virtual file (Phys|VirtFile)</param>
    /// <param name="dateTime">The new modified time of the file</param>
    public virtual void SetModifiedTime(ISession session, IFileSystemNode node, string path, DateTime dateTime) {
      if (!FileExists(session, node, path)) {
        throw new VirtualFileNotFoundException(path);
      }
    }

    /// <summary>Create a virtual file system directory.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The directory path to request (Phys|VirtFolder)</param>
    public virtual void CreateDirectory(ISession session, IFileSystemNode node, string path) {
      throw new NotSupportedException();
    }

    /// <summary>Delete a file.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The path to request (PhysFile|VirtFile|PhysFolder|VirtFolder)</param>
    public virtual void DeleteFile(ISession session, IFileSystemNode node, string path) {
      throw new NotSupportedException();
    }

    /// <summary>Delete a directory.</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="path">The directory path to request (PhysFile|VirtFile|PhysFolder|VirtFolder)</param>
    public virtual void DeleteDirectory(ISession session, IFileSystemNode node, string path) {
      throw new NotSupportedException();
    }

    /// <summary>Not all FileSystemAdapters implement this method!</summary>
    public virtual bool MoveFile(ISession session, IFileSystemNode fromNode, string fromPath, FileSystemAdapter toAdapter, IFileSystemNode toNode, string toPath) {
      throw new NotSupportedException();
    }

    /// <summary>Not all FileSystemAdapters implement this method!</summary>
    public virtual bool CopyFile(ISession session, IFileSystemNode fromNode, string fromPath, FileSystemAdapter toAdapter, IFileSystemNode toNode, string toPath) {
      throw new NotSupportedException();
    }

    /// <summary>Returns the file's preferred Size Watcher, or null for no notifications</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The mounted node within which the system will operate</param>
    /// <param name="path">The file path to request (PhysFile|VirtFile)</param>
    public virtual ISizeWatcher GetSizeWatcher(ISession session, IFileSystemNode node, string path) {
      return null;
    }

    /// <summary>Gets Effective permissions for the Virtual RelativePath</summary>
    /// <param name="session">The session</param>
    /// <param name="node">The current mounted folder</param>
    /// <param name="RelativePath">The virtual path as requested</param>
    /// <returns>An EffectivePermissions Object, or null if this adapter does not supply permissions</returns>
    public virtual EffectivePermissions GetPermissions(ISession session, IFileSystemNode node, string RelativePath) {
      return null;
    }
  }

  /// <summary>Event arguments for size changes.</summary>
  public class SizeEventArgs {

    /// <summary>The absolute virtual path of the directory.</summary>
    private string directory;

    /// <summary>The old root size.</summary>
    private long oldSize;

    /// <summary>The new root size.</summary>
    private long newSize;

    /// <summary>Event args are initialized with the given information.</summary>
    public SizeEventArgs(string directory, long oldSize, long newSize) {
      this.directory = directory;
      this.oldSize = oldSize;
      this.newSize = newSize;
    }

    /// <summary>The absolute virtual path of the directory.</summary>
    public string Directory {
      get {
        return directory;
      }
    }

    /// <summary>The old root size.</summary>
    public long OldSize {
      get {
        return oldSize;
      }
    }

    /// <summary>The new root size.</summary>
    public long NewSize {
      get {
        return newSize;
      }
    }
  }
}
