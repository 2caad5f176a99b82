/*
 * Maps a virtual node onto a folder on local disk. Every operation first turns the node and a
 * relative path into a disk path through GetAdapterFilePath, then calls System.IO directly. The
 * stream methods convert not-found and I/O failures into the virtual file system's exceptions. A
 * ?%AutoCreate% suffix on the node's Configuration makes sure the folder exists on each resolve.
 * Moves and copies act only when both sides are WindowsFileSystemAdapter instances; otherwise they
 * return false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

using EnterpriseDT.Net.FtpServer.Core;

namespace EnterpriseDT.Net.FtpServer.FileSystem {

  /// <summary>The system adapter of the Windows Folder node type: the node's Configuration is a folder
  /// on this machine's disk, and paths below the node are files and folders inside it.</summary>
  public class WindowsFileSystemAdapter : FileSystemAdapter {

    /// <summary>The folder's own delimiter on this machine.</summary>
    public override string PathDelimiter {
      get {
        return Path.DirectorySeparatorChar.ToString();
      }
    }

    /// <summary>The path on disk of the given path below the node. A folder marked ?%AutoCreate% (a plug-in
    /// user's home folder) is created when it is missing.</summary>
    public override string GetAdapterFilePath(ISession session, IFileSystemNode node, string path) {
      // Configuration is the root folder on disk; null or empty means the node has no folder, and
      // that is reported as a missing directory at the node's virtual path.
      string root = node.Configuration;
      if (string.IsNullOrEmpty(root)) {
        throw new VirtualDirectoryNotFoundException(node.GetPath(session));
      }
      // The marker is stripped before use, and CreateDirectory does nothing when the folder
      // already exists, so repeat calls add no work; for example C:\ftp\home?%AutoCreate% resolves
      // to C:\ftp\home.
      if (root.EndsWith("?%AutoCreate%")) {
        root = root.Substring(0, root.Length - "?%AutoCreate%".Length);
        Directory.CreateDirectory(root);
      }
      if (string.IsNullOrEmpty(path)) {
        return root;
      }
      // Virtual paths use '/', so each slash becomes the local separator; root C:\ftp with a/b.txt
      // gives C:\ftp\a\b.txt.
      return Path.Combine(root, path.Replace('/', Path.DirectorySeparatorChar));
    }

    public override bool FileExists(ISession session, IFileSystemNode node, string path) {
      return File.Exists(GetAdapterFilePath(session, node, path));
    }

    public override bool DirectoryExists(ISession session, IFileSystemNode node, string path) {
      return Directory.Exists(GetAdapterFilePath(session, node, path));
    }

    public override Stream GetReadStream(ISession session, IFileSystemNode node, string path) {
      try {
        // FileShare.ReadWrite lets other readers and writers keep the file open during the read.
        return new FileStream(GetAdapterFilePath(session, node, path), FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      } catch (FileNotFoundException ex) {
        throw new VirtualFileNotFoundException(ex, "File not found {0}", path);
      } catch (IOException ex) {
        throw new VirtualFileIOException(ex, "Cannot read {0}", path);
      }
    }

    public override Stream GetWriteStream(ISession session, IFileSystemNode node, string path, VirtualFileMode mode) {
      try {
        // OpenOrCreate creates a missing file, and FileShare.Read lets others read it meanwhile.
        return new FileStream(GetAdapterFilePath(session, node, path), FileMode.OpenOrCreate, FileAccess.Write, FileShare.Read);
      } catch (DirectoryNotFoundException ex) {
        throw new VirtualDirectoryNotFoundException(ex, "Directory not found for {0}", path);
      } catch (IOException ex) {
        throw new VirtualFileIOException(ex, "Cannot write {0}", path);
      }
    }

    /// <summary>The files and folders of the folder at the path, or the file itself.</summary>
    public override VirtualFileInfo[] GetFileInfos(ISession session, IFileSystemNode node, string path, string pattern) {
      string fullPath = GetAdapterFilePath(session, node, path);
      List<VirtualFileInfo> infos = new List<VirtualFileInfo>();
      // A path that names a file yields a one-entry array for that file, and the pattern is not
      // applied to it.
      if (File.Exists(fullPath)) {
        infos.Add(ToFileInfo(new FileInfo(fullPath)));
        return infos.ToArray();
      }
      if (!Directory.Exists(fullPath)) {
        throw new VirtualDirectoryNotFoundException(path);
      }
      // The wildcard becomes an anchored regex in which * matches any run and ? one character, so
      // *.txt matches a.txt but not a.txt.bak; unlike FilenameFilterer, this match is
      // case-sensitive.
      Regex match = string.IsNullOrEmpty(pattern) ? null
        : new Regex("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
      foreach (FileSystemInfo entry in new DirectoryInfo(fullPath).GetFileSystemInfos()) {
        if (match == null || match.IsMatch(entry.Name)) {
          infos.Add(ToFileInfo(entry));
        }
      }
      return infos.ToArray();
    }

    private static VirtualFileInfo ToFileInfo(FileSystemInfo entry) {
      // Folders report length 0 because only FileInfo has a Length; Hidden comes from the file's
      // attributes.
      bool isDirectory = entry is DirectoryInfo;
      return new VirtualFileInfo(entry.Name, isDirectory, isDirectory ? 0 : ((FileInfo)entry).Length,
        (entry.Attributes & FileAttributes.Hidden) != 0, entry.CreationTime, entry.LastWriteTime, null);
    }

    public override bool IsFileLengthKnown(ISession session, IFileSystemNode node, string path) {
      return FileExists(session, node, path);
    }

    public override long GetFileLength(ISession session, IFileSystemNode node, string path) {
      string fullPath = GetAdapterFilePath(session, node, path);
      if (!File.Exists(fullPath)) {
        throw new VirtualFileNotFoundException(path);
      }
      return new FileInfo(fullPath).Length;
    }

    public override DateTime GetModifiedTime(ISession session, IFileSystemNode node, string path) {
      string fullPath = GetAdapterFilePath(session, node, path);
      // Folders are checked first so that both kinds of entry get a time; a path that is neither
      // throws.
      if (Directory.Exists(fullPath)) {
        return Directory.GetLastWriteTime(fullPath);
      }
      if (!File.Exists(fullPath)) {
        throw new VirtualFileNotFoundException(path);
      }
      return File.GetLastWriteTime(fullPath);
    }

    public override void SetModifiedTime(ISession session, IFileSystemNode node, string path, DateTime dateTime) {
      string fullPath = GetAdapterFilePath(session, node, path);
      if (Directory.Exists(fullPath)) {
        Directory.SetLastWriteTime(fullPath, dateTime);
      } else if (File.Exists(fullPath)) {
        File.SetLastWriteTime(fullPath, dateTime);
      } else {
        throw new VirtualFileNotFoundException(path);
      }
    }

    /// <summary>
    /// Missing parent folders are created too, and an existing folder is left as it is.
    /// </summary>
    public override void CreateDirectory(ISession session, IFileSystemNode node, string path) {
      Directory.CreateDirectory(GetAdapterFilePath(session, node, path));
    }

    public override void DeleteFile(ISession session, IFileSystemNode node, string path) {
      string fullPath = GetAdapterFilePath(session, node, path);
      if (!File.Exists(fullPath)) {
        throw new VirtualFileNotFoundException(path);
      }
      File.Delete(fullPath);
    }

    public override void DeleteDirectory(ISession session, IFileSystemNode node, string path) {
      string fullPath = GetAdapterFilePath(session, node, path);
      if (!Directory.Exists(fullPath)) {
        throw new VirtualDirectoryNotFoundException(path);
      }
      // The false argument makes Directory.Delete throw on a folder that is not empty rather than
      // removing its contents.
      Directory.Delete(fullPath, false);
    }

    /// <summary>Moves within this machine's disk; false when the target is another kind of adapter.</summary>
    public override bool MoveFile(ISession session, IFileSystemNode fromNode, string fromPath, FileSystemAdapter toAdapter, IFileSystemNode toNode, string toPath) {
      // For any other adapter type nothing is moved and false is returned.
      if (!(toAdapter is WindowsFileSystemAdapter)) {
        return false;
      }
      string from = GetAdapterFilePath(session, fromNode, fromPath);
      string to = toAdapter.GetAdapterFilePath(session, toNode, toPath);
      // A folder is moved with Directory.Move and anything else with File.Move.
      if (Directory.Exists(from)) {
        Directory.Move(from, to);
      } else {
        File.Move(from, to);
      }
      return true;
    }

    public override bool CopyFile(ISession session, IFileSystemNode fromNode, string fromPath, FileSystemAdapter toAdapter, IFileSystemNode toNode, string toPath) {
      if (!(toAdapter is WindowsFileSystemAdapter)) {
        return false;
      }
      // File.Copy without the overwrite flag throws when the target already exists.
      File.Copy(GetAdapterFilePath(session, fromNode, fromPath), toAdapter.GetAdapterFilePath(session, toNode, toPath));
      return true;
    }
  }
}
