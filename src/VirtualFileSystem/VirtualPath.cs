/*
 * Represents a location in a virtual file system as a list of '/'-separated segments from the
 * root. The list is split at relativePathIndex: the segments before it are matched by a
 * FileSystemNode, and the rest form a path that the node's FileSystemAdapter interprets. Most
 * operations first check EffectivePermissions from GetPermissions, then pass the session-wrapped
 * node and the relative path string to an adapter created from the node type, and tag any
 * VirtualFileSystemException with this path before rethrowing. New paths come from GetChild, which
 * walks child nodes, or from Resolve, which normalizes a path string and asks the provider. Static
 * helpers split, normalize, combine and join path strings, and operations that change the file
 * system report their outcome to a SessionBase session in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.IO;

using EnterpriseDT.Util;
using EnterpriseDT.Util.Debug;
using EnterpriseDT.Net.Ftp;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.FileSystem;
using System.Text.RegularExpressions;
using FileSystemNodes;
using SessionAdapters;
using Services;
using UserSessions;
using FtpSessionContracts;

namespace VirtualFileSystem
{
	internal class VirtualPath
	{
		Logger log = Logger.GetLogger("VirtualPath");
		/// <summary>
		/// Provider used by Resolve, ResolveFromRoot and the move and copy code to look up
		/// VirtualPath instances by path string or by node.
		/// </summary>
		private VirtualFileSystemProvider vfsProvider;
		/// <summary>
		/// Deepest node found for the leading segments; adapters receive it together with the
		/// segments from relativePathIndex on.
		/// </summary>
		private FileSystemNode vfsParentNode;
		/// <summary>
		/// All segments from the root; the first is "" for an absolute path, so ["", "pub",
		/// "a.txt"] joins to "/pub/a.txt".
		/// </summary>
		private List<String> pathNodes;
		/// <summary>
		/// Index of the first segment not covered by vfsParentNode; when it is at or past the
		/// segment count, the relative path is empty and the path counts as a mount point.
		/// </summary>
		private int relativePathIndex;

		/// <summary>
		/// The '/' character is destined to be a universal delimiter in VFS.
		/// </summary>
        static public char GetSeparator()
        {
            // Only this character separates segments; SplitPath splits on it alone, so a backslash
            // stays inside a segment.
            return '/';
        }

        /// <summary>
        /// The '/' string is destined to be a universal delimiter in VFS.
        /// </summary>
        static public String GetSeparatorString()
        {
            return '/'.ToString();
        }

		/// <summary>
		/// Construct a VirtualPath object based on an existing path nodes
		/// (regardless if those nodes exist or not) and a requested child path.
		/// </summary>
		/// <param name="provider">VFS provider used to resolve paths</param>
		/// <param name="parentNode">Current VFS node that is a base for the relative path</param>
		/// <param name="pathNodes">A list of all path nodes from the VFS root to the requested path</param>
		/// <param name="relativePathIndex">Index of the first path node that is relative to the current VFS node</param>
		internal VirtualPath(ISession session, VirtualFileSystemProvider provider, FileSystemNode parentNode, List<String> pathNodes, int relativePathIndex)
		{
			vfsProvider = provider;

			// The caller's list is copied, so later changes to it do not reach this instance.
			this.pathNodes = new List<String>();

			// A null list leaves the path with no segments; vfsParentNode and relativePathIndex
			// are still stored.
			if (pathNodes != null)
			{
				// When a relative segment exists, it must not name a child node of parentNode; if
				// it did, the node part would stop too early, so a ServerErrorException is thrown.
				if (pathNodes.Count > relativePathIndex)
				{
					if (parentNode.FindChild(session, pathNodes[relativePathIndex]) != null)
					{
						// We've been created with a non-filesystem node (e.g. dir that exists), and the relative path is invalid
						throw new ServerErrorException("Non-leaf node passed to VirtualPath {0}: {1}", parentNode.GetPath(session), JoinAll(pathNodes));
					}
				}
				
				// Add up all path nodes in case we've been given all these path nodes are all existing
				this.pathNodes.AddRange(pathNodes);

				// Remove the "." redundant trailing path node
				if (this.pathNodes[pathNodes.Count - 1].Trim() == ".")
				{
					// Only one trailing "." is dropped, e.g. ["", "pub", "."] becomes ["", "pub"];
					// the index uses the caller's count, which equals the copy's count at this
					// point.
					this.pathNodes.RemoveAt(this.pathNodes.Count - 1);
				}
			}

			vfsParentNode = parentNode;
			this.relativePathIndex = relativePathIndex;

			// Logging calls GetFileSystemNode and GetRelativePath, so it must come after
			// vfsParentNode and relativePathIndex are assigned.
			log.Log(Level.ALL, "Created VirtualPath with node '{0}' and relative path '{1}'", GetFileSystemNode(session).GetPath(session), GetRelativePath());
		}

		/// <summary>
		/// Used by GetChild: takes the list as given, without copying it and without the child-node
		/// check that the public constructor performs.
		/// </summary>
		private VirtualPath(VirtualFileSystemProvider provider, FileSystemNode parentNode, List<String> pathNodes, int relativePathIndex)
		{
			vfsProvider = provider;
			vfsParentNode = parentNode;
			this.pathNodes = pathNodes;
			this.relativePathIndex = relativePathIndex;
		}

		/// <summary>
		/// Each call returns a new wrapper that binds the node to the given session; nothing is
		/// cached between calls.
		/// </summary>
		public IFileSystemNode GetFileSystemNode(ISession session)
		{
            return new SessionNodeWrapper(vfsParentNode, session);
		}

        public FileSystemAdapter GetAdapter(ISession session)
        {
            // The node type is asked for an adapter on every call, so each permission check and
            // each operation below makes its own request.
            return vfsParentNode.NodeType.CreateAdapter(session);
        }

        /// <summary>
        /// File name (no path).
        /// </summary>
		public String Name
		{
            get
            {
                // Last segment; for a root path of [""] this is "", and an empty segment list
                // makes the list indexer throw ArgumentOutOfRangeException.
                return pathNodes[pathNodes.Count - 1];
            }
		}

        /// <summary>
        /// File extension returned without a period.
        /// </summary>
		public String Extension
		{
            get
            {
                return PathUtil.GetExtension(Name);
            }
		}
        
        /// <summary>
        /// Absolute path string.
        /// </summary>
		public String GetPath()
		{
            String result = JoinAll(pathNodes);
            // JoinAll of [""] gives "", which is returned as "/".
            return result == "" ? "/" : result;
		}

        /// <summary>
        /// True if the file is executable (according to its name).
        /// </summary>
		public bool IsFileExecutable()
		{
            return VirtualFileInfo.IsFileExecutable(Name);
		}

        /// <summary>
        /// Path of all ancestor directories, not including root '/'?
        /// </summary>
		public String GetBasePath()
		{
            // Joins the first relativePathIndex segments: for ["", "pub", "docs", "a.txt"] with
            // index 2 the result is "/pub".
            return JoinSegments(pathNodes, 0, relativePathIndex);
		}

        /// <summary>
        /// Relative path (without AncestorPath).
        /// </summary>
		public String GetRelativePath()
		{
            // Joins the segments from relativePathIndex on, without a leading separator: the same
            // example gives "docs/a.txt", and an index at or past the end gives "".
            return JoinFrom(pathNodes, relativePathIndex);
		}

        /// <summary>
        /// True if the relative path is empty.
        /// </summary>
		public bool IsMountPoint()
		{
            return GetRelativePath() == "";
		}

        /// <summary>
        /// Opaque caller value, set and read only through SetTag and GetTag; no other code in this
        /// class uses it.
        /// </summary>
        private Object userData;

        public Object GetTag()
        {
            return userData;
        }

        public void SetTag(Object value)
        {
            userData = value;
        }

        /// <summary>
        /// Appends the split name to the current segments, then walks child nodes from
        /// vfsParentNode one segment at a time, advancing the node and the index while a matching
        /// child exists and stopping at the first miss. Example: from mount point "/pub" (index 2)
        /// with name "docs/a.txt", if pub has a node docs but docs has no child a.txt, the result
        /// has node docs, index 3 and relative path "a.txt".
        /// </summary>
        public VirtualPath GetChild(ISession session, String name)
        {
            if (name == null)
            {
                throw new ArgumentNullException("name");
            }
            if (session == null)
            {
                throw new ArgumentNullException("session");
            }

            // These names are rejected outright; a name such as "a/.." passes this check, but
            // SplitPath reduces it to no segments, so the result is a copy of this path.
            if (name == "" || name == "." || name == "..")
            {
                throw new ArgumentException("Invalid child name: " + name, "name");
            }

            // A leading '/' would make SplitPath keep an empty first segment, which marks an
            // absolute path.
            if (name [0] == '/')
            {
                throw new ArgumentException("Child name must be relative: " + name, "name");
            }

            List<String> childPathNodes = new List<String>();
            childPathNodes.AddRange(pathNodes);

            List<String> childRelativePathNodes = SplitPath(name);
            childPathNodes.AddRange(childRelativePathNodes);

            FileSystemNode fileSystemNode = vfsParentNode;
            int childRelativePathIndex = relativePathIndex;

            // The walk starts at vfsParentNode even when this path already has relative segments,
            // so every lookup begins among that node's children.
            foreach (String childPathNodeName in childRelativePathNodes)
            {
                FileSystemNode childNode = fileSystemNode.FindChild(session, childPathNodeName);

                if (childNode == null)
                {
                    break;
                }

                fileSystemNode = childNode;
                childRelativePathIndex ++;
            }

            return new VirtualPath(vfsProvider, fileSystemNode, childPathNodes, childRelativePathIndex);
        }

        /// <summary>
        /// Get Parent File Path
        /// </summary>
        public VirtualPath GetParent(ISession session)
        {
            // Resolves "..": "/a/b" gives "/a"; at the root, NormalizeSegments keeps the leading
            // "" marker, so the result stays "/".
            return Resolve(session, "..");
        }

        // the root directory is acceptable path
        public VirtualPath Resolve(ISession session, String path)
        {
			// CombinePaths trims one leading '/' from path, so an absolute argument is still
			// appended: "/a" with "/b" becomes "/a/b". ResolveFromRoot passes its string to the
			// provider unchanged.
			String absolutePath = CombinePaths(GetPath(), path);
			// Collapses "." and "..", e.g. "/a/./b/.." becomes "/a".
			absolutePath = PathAfterFollowingSpecialReferences(absolutePath);
            // Normalizing the root yields "" because only the empty marker segment remains.
            if (absolutePath == String.Empty)
                absolutePath = "/";
            return vfsProvider.GetFileByPath(session, absolutePath);
        }

        public VirtualPath ResolveFromRoot(ISession session, String path)
        {
            return vfsProvider.GetFileByPath(session, path);
        }
        
        public String GetAdapterFilePath(ISession session)
        {
            try
            {
                // The catch records this path on the adapter's exception and rethrows with throw;,
                // which keeps the original stack trace; most methods below follow the same
                // pattern.
                return GetAdapter(session).GetAdapterFilePath(session, GetFileSystemNode(session), GetRelativePath());
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }
        
        public String GetPathDelimiter(ISession session)
        {
            try
            {
                return GetAdapter(session).PathDelimiter;
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
			}
		}
        
        /// <summary>
        /// Appends the adapter's physical path in parentheses. If the adapter call fails with any
        /// exception, the node's Configuration is used instead when it is a non-blank single line
        /// without '&lt;', with "?%AutoCreate%" removed; otherwise the fallback is "", which still
        /// produces " ()". A null from the adapter adds no suffix.
        /// </summary>
        public String GetDisplayName(ISession session)
        {
            String filePath;
            try
            {
                filePath = GetAdapterFilePath(session);
            }
            catch
            {
                IFileSystemNode node = GetFileSystemNode(session);
                String config = node.Configuration;
                if (config != null && config.Trim() != "" && ! config.Contains ("\n") && ! config.Contains ("<"))
                    filePath = config.Replace ("?%AutoCreate%", "");
                else
                    filePath = "";
            }
            
            return GetPath() + (filePath != null ? " (" + filePath + ")" : "");
        }

        /// <summary>
        /// True if the file exists within the VFS (and is not a directory).
        /// </summary>
        public bool FileExists(ISession session)
        {
            try
            {
                // A mount point never counts as a file, and the && returns before any adapter is
                // created.
                return !IsMountPoint() && GetAdapter(session).FileExists(session, GetFileSystemNode(session), GetRelativePath());
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// True if the directory exists within the VFS (and is not a file).
        /// </summary>
        public bool DirectoryExists(ISession session)
        {
            try
            {
                FileSystemAdapter fileSystem = GetAdapter(session);
                bool done = fileSystem.DirectoryExists(session, GetFileSystemNode(session), GetRelativePath());

                // A mount point maps to a directory that is expected to exist, so a false answer
                // is logged as a warning; the result is still returned unchanged.
                if (IsMountPoint() && !done)
                {
                    try
                    {
                        // GetAdapterFilePath can throw; the inner catch only logs that error, so
                        // it cannot replace the result of the directory check.
                        log.Warn("File-system ({0}) reports that the directory {1} to which {2} is mapped doesn't exist",
                                    fileSystem.ExtensionName, GetAdapterFilePath(session), GetPath());
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                    }
                }

                return done;
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// True if the file exists within the VFS and can be read.
        /// </summary>
        public bool CanReadFile(ISession session)
        {
            // FileExists runs first, so permissions are only fetched for an existing file.
            if (FileExists(session) && GetPermissions(session) [PermissionBits.FileRead])
                return true;
            return false;
        }

        /// <summary>
        /// True if the file or the directory (according to override) exist within the VFS.
        /// </summary>
        public bool AnyExists(bool overrideFile, ISession session)
        {
            // When overrideFile is false, the result is just the FileWrite bit, with no existence
            // check; when it is true, the directory must also exist. Example: overrideFile false
            // with FileWrite granted returns true even for a missing path.
            return (((overrideFile && DirectoryExists(session)) || ! overrideFile)
                        && GetPermissions(session) [PermissionBits.FileWrite]);
        }
        
        /// <summary>
        /// True if the directory exists within the VFS and can be listed (readable).
        /// </summary>
        public bool CanListDirectory(ISession session)
        {
			// Same order as CanReadFile: existence first, then the DirList bit.
			if (DirectoryExists(session) && GetPermissions(session) [PermissionBits.DirList])
				return true;
			return false;
		}

        /// <summary>
        /// Returns the data stream for reading. The file will be in read-only mode.
        /// </summary>
        public Stream OpenRead(ISession session)
        {
            try
            {
                // The permission is checked before the adapter opens anything; the exception
                // carries the user-root-relative path rather than the full virtual path.
                if (!GetPermissions(session)[PermissionBits.FileRead])
                {
                    throw new VirtualFilePermissionException(PermissionBits.FileRead, session.GetUserRootRelativePath(GetPath()));
                }
                return GetAdapter(session).GetReadStream(session, GetFileSystemNode(session), GetRelativePath());
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// Closes the data stream for reading.
        /// </summary>
        public void CloseReadStream(ISession session, Stream stream, long finalOffset, Exception ex)
        {
            try
            {
                // The adapter is told first; if it throws, the exception is tagged and rethrown
                // and NotifyDownload is skipped.
                GetAdapter(session).OnReadStreamClosed(session, GetFileSystemNode(session), GetRelativePath(), stream);
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                throw;
            }
            // The session is notified even when ex reports a failed transfer, with finalOffset as
            // the position reached; ISession implementations other than SessionBase get no
            // notification.
            if (session is SessionBase)
                ((SessionBase)session).NotifyDownload(GetPath(), finalOffset, ex);
        }
        
        /// <summary>
        /// Opens the file for writing. Operation determined by required file mode.
        /// If no file exists then it will be created. If a file exists it will be
        /// overwritten. This method fails if the file already exists and is open.
        /// </summary>
        public Stream OpenWrite(ISession session, VirtualFileMode mode)
        {
            try
            {
                // Names must pass the site's filename filter unless the user has IgnoreFilters,
                // and this check comes before FileWrite. The cast requires a SessionBase session;
                // any other ISession type makes it throw InvalidCastException.
                if (!GetPermissions(session)[PermissionBits.IgnoreFilters] &&
			        ! ((SessionBase)session).Site.Configuration.IsAllowedFilename(Name))
                {
                    throw new VirtualFilePermissionException(PermissionBits.IgnoreFilters, session.GetUserRootRelativePath(GetPath()));
                }
				
                if (!GetPermissions(session)[PermissionBits.FileWrite])
                {
                    throw new VirtualFilePermissionException(PermissionBits.FileWrite, session.GetUserRootRelativePath(GetPath()));
                }
                
                // mode is passed to the adapter unchanged.
                return GetAdapter(session).GetWriteStream(session, GetFileSystemNode(session), GetRelativePath(), mode);
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// Closes the data stream for writing.
        /// </summary>
        public void CloseWriteStream(ISession session, Stream stream, long finalOffset, Exception ex)
        {
            try
            {
                // Unlike CloseReadStream, NotifyUpload is inside the try, so a
                // VirtualFileSystemException it throws is also tagged with this path.
                GetAdapter(session).OnWriteStreamClosed(session, GetFileSystemNode(session), GetRelativePath(), stream);
                
                if (session is SessionBase)
                    ((SessionBase)session).NotifyUpload(GetPath(), finalOffset, ex);
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// Read whole file by chunks.
        /// </summary>
        public byte[] ReadAllBytes(ISession session)
        {
            // Copies the read stream into memory in 1024-byte chunks until Read returns 0; the
            // stream is disposed before ToArray, and OpenRead's FileRead check applies.
            using(MemoryStream ms = new MemoryStream())
            {
                using (Stream stream = OpenRead(session))
                {
                    byte[] buffer = new byte[1024];
                    int bytesLeftToRead;
                    
                    while ((bytesLeftToRead = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        ms.Write(buffer, 0, bytesLeftToRead);
                    }
                }
                
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Return file(s) information(s).
        /// </summary>
        public List<VirtualFileInfo> ListFiles(ISession session, String pattern)
        {
            // Keyed by name, so a later entry with the same name replaces an earlier one; child
            // nodes added below override adapter entries.
            Dictionary<String, VirtualFileInfo> fileInfos = new Dictionary<String, VirtualFileInfo>();
            IFileSystemNode node;

            try
            {
                if (!GetPermissions(session)[PermissionBits.DirList])
                {
                    throw new VirtualFilePermissionException(PermissionBits.DirList, session.GetUserRootRelativePath(GetPath()));
                }

                FileSystemAdapter fileSystem = GetAdapter(session);
                node = GetFileSystemNode(session);
                
                // This cast also requires a SessionBase session.
                bool showHiddenFiles = ((SessionBase)session).Site.Configuration.ShowHiddenFiles;
                
                foreach (VirtualFileInfo fileInfo in fileSystem.GetFileInfos(session, node, GetRelativePath(), pattern))
                {
                    // Any name starting with '.' is treated as hidden, and hidden entries are kept
                    // only when the site shows hidden files.
                    fileInfo.IsHidden = fileInfo.IsHidden || fileInfo.Name.StartsWith(".");
                    if(showHiddenFiles || !fileInfo.IsHidden)
			fileInfos[fileInfo.Name] = fileInfo;
                }
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }

            // At a mount point the virtual child nodes are merged in; below a mount point only the
            // adapter's entries appear.
            if (IsMountPoint())
            {
                Regex pat = null;
                
                // Turns a wildcard pattern into an anchored regex: Regex.Escape yields \* and \?,
                // which become .* and ., so "*.txt" becomes "^.*\.txt$". A null or empty pattern
                // matches every child.
                if (pattern != null && pattern != "")
			pat = new Regex ("^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$");
                
                foreach (FileSystemNode childNode in node.GetChildNodes(session))
                {
                    // Hidden child nodes are always skipped here, whatever ShowHiddenFiles says.
                    if (! childNode.IsHidden)
                    {
						String displayName = childNode.GetDisplayName(session);
						if(null==pat || pat.IsMatch(displayName))
	                        fileInfos [displayName] = childNode.GetFileInfo(session);
                    }
                }
            }

            List<VirtualFileInfo> result = new List<VirtualFileInfo>();
            result.AddRange(fileInfos.Values);
            
            // Every entry, adapter files and child nodes alike, receives this node's applied
            // permissions and its owner and group IDs.
            NodePermissions nodePerms = node.GetAppliedPermissions(session);
            foreach (VirtualFileInfo fi in result)
            {
                fi.Permissions = nodePerms;
                fi.OwnerID = nodePerms.OwnerID;
                fi.GroupID = nodePerms.GroupID;
            }

            return result;
        }

        public VirtualFileInfo GetFileInfo(ISession session)
        {
            // Either FileRead or DirList is enough; the exception names AllRead.
            if (!GetPermissions(session)[PermissionBits.FileRead] &&
                !GetPermissions(session)[PermissionBits.DirList])
            {
                throw new VirtualFilePermissionException(PermissionBits.AllRead, session.GetUserRootRelativePath(GetPath()));
            }

            IFileSystemNode node = GetFileSystemNode(session);
            
            NodePermissions nodePerms = node.GetAppliedPermissions(session);
            
            // At a mount point the node's own info is returned under the name ".", which makes
            // IsHidden true through the dot check.
            if (IsMountPoint())
            {
                VirtualFileInfo fileInfo = node.GetFileInfo(session);
                fileInfo.Name = ".";
                fileInfo.IsHidden = fileInfo.IsHidden || fileInfo.Name.StartsWith(".");
                fileInfo.Permissions = nodePerms;
                fileInfo.OwnerID = nodePerms.OwnerID;
                fileInfo.GroupID = nodePerms.GroupID;
                
                return fileInfo;
            }

            VirtualFileInfo result = new VirtualFileInfo ();
            try
            {
                FileSystemAdapter fileSystem = GetAdapter(session);

                result.Name = Name;
                result.Permissions = node.GetAppliedPermissions (session);
                result.OwnerID = nodePerms.OwnerID;
                result.GroupID = nodePerms.GroupID;
                // The directory check comes first so that a directory's length is set to 0 without
                // asking the adapter.
                result.IsDirectory = fileSystem.DirectoryExists (session, node, GetRelativePath());
                result.Length = result.IsDirectory ? 0L : fileSystem.GetFileLength (session, node, GetRelativePath());
                // Unlike ListFiles, IsHidden here comes only from the name, not from the adapter's
                // value.
                result.IsHidden = result.Name.StartsWith (".");
                result.LastWriteTime = fileSystem.GetModifiedTime (session, node, GetRelativePath());
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }

            return result;
        }

        /// <summary>
        /// Returns true iff the length of the file is known.
        /// </summary>
        public bool IsFileLengthKnown(ISession session)
        {
            try
            {
                try
                {
                    if (!GetPermissions(session)[PermissionBits.AllRead])
                    {
                        throw new VirtualFilePermissionException(PermissionBits.AllRead, session.GetUserRootRelativePath(GetPath()));
                    }

                    return GetAdapter(session).IsFileLengthKnown(session, GetFileSystemNode(session), GetRelativePath());
                }
                catch (VirtualFileNotFoundException)
                {
                    // A path that is not a file but is an existing directory reports a known
                    // length; otherwise the not-found exception is rethrown.
                    if (DirectoryExists(session))
                        return true;
                    throw;
                }
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }
        
        /// <summary>
        /// Returns the length of the file.
        /// </summary>
        public long GetFileLength(ISession session)
        {
            try
            {
                try
                {
                    if (!GetPermissions(session)[PermissionBits.AllRead])
                    {
                        throw new VirtualFilePermissionException(PermissionBits.AllRead, session.GetUserRootRelativePath(GetPath()));
                    }
                    return GetAdapter(session).GetFileLength(session, GetFileSystemNode(session),
                                                                 GetRelativePath());
                }
                catch (VirtualFileNotFoundException)
                {
                    // Directories report length 0 here, whereas GetSize returns 0 only for mount
                    // points and otherwise asks the adapter directly.
                    if (DirectoryExists(session))
                        return 0;

                    throw;
                }
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// The length of the file or zero for a directory.
        /// </summary>
        public long GetSize(ISession session)
        {
            try
            {
                if (!GetPermissions(session)[PermissionBits.AllRead])
                {
                    throw new VirtualFilePermissionException(PermissionBits.AllRead, session.GetUserRootRelativePath(GetPath()));
                }
                
                IFileSystemNode node = GetFileSystemNode(session);
                
                // Mount points return 0 without any adapter call.
                if (IsMountPoint())
                {
                    return 0;
                }
                
                return GetAdapter(session).GetFileLength(session, node, GetRelativePath());
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// Last modified time of the file system object.
        /// </summary>
        public DateTime GetModifiedTime(ISession session)
        {
            try
            {
                if (!GetPermissions(session)[PermissionBits.AllRead])
                {
                    throw new VirtualFilePermissionException(PermissionBits.AllRead, session.GetUserRootRelativePath(GetPath()));
                }

                IFileSystemNode node = GetFileSystemNode(session);

                // A mount point's time comes from the node itself; other paths ask the adapter.
                if (IsMountPoint())
                {
                    return node.ModifiedTime;
                }
                
                return GetAdapter(session).GetModifiedTime(session, node, GetRelativePath());
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// Last modified time of the file system object.
        /// </summary>
        public void SetModifiedTime(ISession session, DateTime value)
        {
            try
            {
                if (!GetPermissions(session)[PermissionBits.FileWrite])
                {
                    throw new VirtualFilePermissionException(PermissionBits.FileWrite, session.GetUserRootRelativePath(GetPath()));
                }

                IFileSystemNode node = GetFileSystemNode(session);

                // Mirrors GetModifiedTime: for a mount point the node's property is set directly;
                // in both cases FileWrite is required.
                if (IsMountPoint())
                {
                    node.ModifiedTime = value;   
                }
                else
                {
                    GetAdapter(session).SetModifiedTime(session, node, GetRelativePath(), value);
                }
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }

        /// <summary>
        /// Create the VFS directory.
        /// </summary>
        public void CreateDirectory(ISession session)
        {
            // ex stays null on success, so the finally block reports either success or the
            // failure; the notification runs after the catch has tagged the exception.
            Exception ex = null;
            try
            {
                if (!GetPermissions(session)[PermissionBits.DirCreate])
                {
                    throw new VirtualFilePermissionException(PermissionBits.DirCreate, session.GetUserRootRelativePath(GetPath()));
                }
                
                GetAdapter(session).CreateDirectory(session, GetFileSystemNode(session), GetRelativePath());
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                ex = exc;
                throw;
            }
            catch (Exception exc)
            {
                ex = exc;
                throw;
            }
            finally
            {
                if (session is SessionBase)
                    ((SessionBase)session).NotifyFolderCreated(GetPath(), ex);
            }
        }

        /// <summary>
        /// Delete the VFS file.
        /// </summary>
        public void DeleteFile(ISession session)
        {
            // Same reporting pattern as CreateDirectory, with NotifyFileDeleted.
            Exception ex = null;
            try
            {
                if (!GetPermissions(session)[PermissionBits.FileDelete])
                {
                    throw new VirtualFilePermissionException(PermissionBits.FileDelete, session.GetUserRootRelativePath(GetPath()));
                }

                GetAdapter(session).DeleteFile(session, GetFileSystemNode(session), GetRelativePath());
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                ex = exc;
                throw;
            }
            catch (Exception exc)
            {
                ex = exc;
                throw;
            }
            finally
            {
                if (session is SessionBase)
                    ((SessionBase)session).NotifyFileDeleted(GetPath(), ex);
            }
        }

        /// <summary>
        /// Delete the VFS directory.
        /// </summary>
        public void RemoveDirectory(ISession session)
        {
            Exception ex = null;
            try
            {
                // Mount points are refused before permissions are checked, so even a user with
                // DirDelete gets this error.
                if (IsMountPoint())
                {
                    throw new VirtualFilePermissionException("Virtual folder cannot be deleted");
                }

                if (!GetPermissions(session)[PermissionBits.DirDelete])
                {
                    throw new VirtualFilePermissionException(PermissionBits.DirDelete, session.GetUserRootRelativePath(GetPath()));
                }

                GetAdapter(session).DeleteDirectory(session, GetFileSystemNode(session), GetRelativePath());
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                ex = exc;
                throw;
            }
            catch (Exception exc)
            {
                ex = exc;
                throw;
            }
            finally
            {
                if (session is SessionBase)
                    ((SessionBase)session).NotifyFolderDeleted(GetPath(), ex);
            }
        }

        /// <summary>
        /// Delete the VFS directory (deeply).
        /// </summary>
        public void DeleteDirectoryTree(ISession session, bool deep)
        {
            Exception ex = null;
            try
            {
                // The non-deep case still passes through the finally below, so NotifyFolderDeleted
                // is raised both by RemoveDirectory and again here.
                if (!deep)
                {
                    RemoveDirectory(session);
                    return;
                }
                
                if (IsMountPoint())
                {
                    throw new VirtualFilePermissionException("Virtual folder cannot be deleted");
                }
                
                if (!GetPermissions(session)[PermissionBits.DirDelete])
                {
                    throw new VirtualFilePermissionException(PermissionBits.DirDelete, session.GetUserRootRelativePath(GetPath()));
                }

                // The contents must be listed before they can be deleted, so DirList is required
                // along with DirDelete.
                if (!GetPermissions(session)[PermissionBits.DirList])
                {
                    throw new VirtualFilePermissionException(PermissionBits.DirList, session.GetUserRootRelativePath(GetPath()));
                }
                
                FileSystemAdapter fileSystem = GetAdapter(session);
                IFileSystemNode node = GetFileSystemNode(session);

                // Enumerates the adapter's entries with no pattern and no ShowHiddenFiles
                // filtering. Each child deletion checks its own permissions and raises its own
                // notification, and this directory is deleted only after every child call has
                // returned without throwing.
                foreach (VirtualFileInfo fileInfo in fileSystem.GetFileInfos(session, node, GetRelativePath(), null))
                {
                    VirtualPath path = GetChild(session, fileInfo.Name);
                    if (fileInfo.IsDirectory)
                    {
                        path.DeleteDirectoryTree(session, true);
                    }
                    else
                    {
                        path.DeleteFile(session);
                    }
                }
                
                GetAdapter(session).DeleteDirectory(session, node, GetRelativePath());
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                ex = exc;
                throw;
            }
            catch (Exception exc)
            {
                ex = exc;
                throw;
            }
            finally
            {
                if (session is SessionBase)
                    ((SessionBase)session).NotifyFolderDeleted(GetPath(), ex);
            }
        }

        /// <summary>
        /// Move the file or the directory along the parent nodes.
        /// </summary>
        public void MoveTo(ISession session, VirtualPath to)
        {
            // The kind is determined before the try so the finally block can pick the file or
            // folder notification; an exception from these two calls is neither tagged nor
            // reported.
            bool isFile = FileExists(session);
            bool isDir = DirectoryExists(session);
            
            Exception ex = null;
            try
            {
                if (!isFile && !isDir)
                    throw new VirtualNotFoundException(GetPath());

                // Only files are matched against the filename filter, using the target name; this
                // cast requires a BaseFtpSession session.
                if (isFile && !GetPermissions(session)[PermissionBits.IgnoreFilters]
                    && ! ((BaseFtpSession)session).Site.Configuration.IsAllowedFilename(to.Name))
                {
                    throw new VirtualFilePermissionException(PermissionBits.IgnoreFilters, session.GetUserRootRelativePath(to.GetPath()));
                }
                
                // The same parent string means a rename, e.g. "/a/x" to "/a/y" both give "/a", and
                // only the rename bit on the source is needed. Otherwise the move is checked as a
                // delete at the source plus a write or create at the target.
                if (GetParentPath(GetPath()) == GetParentPath(to.GetPath()))
                {
                    if (isFile && !GetPermissions(session)[PermissionBits.FileRename])
                        throw new VirtualFilePermissionException(PermissionBits.FileRename, session.GetUserRootRelativePath(GetPath()));
                    if (isDir && !GetPermissions(session)[PermissionBits.DirRename])
                        throw new VirtualFilePermissionException(PermissionBits.DirRename, session.GetUserRootRelativePath(GetPath()));
                }
                else
                {
                    if (isFile)
                    {
                        if (!GetPermissions(session)[PermissionBits.FileDelete])
                            throw new VirtualFilePermissionException(PermissionBits.FileDelete, session.GetUserRootRelativePath(GetPath()));
                        if (!to.GetPermissions(session)[PermissionBits.FileWrite])
                            throw new VirtualFilePermissionException(PermissionBits.FileWrite, session.GetUserRootRelativePath(to.GetPath()));
                    }
                    if (isDir)
                    {
                        if (!GetPermissions(session)[PermissionBits.DirDelete])
                            throw new VirtualFilePermissionException(PermissionBits.DirDelete, session.GetUserRootRelativePath(GetPath()));
                        if (!to.GetPermissions(session)[PermissionBits.DirCreate])
                            throw new VirtualFilePermissionException(PermissionBits.DirCreate, session.GetUserRootRelativePath(to.GetPath()));
                    }
                }
                
                // An existing target file is an error; an existing target directory is not checked
                // here.
                if (to.FileExists(session))
                    throw new EnterpriseDT.Net.FtpServer.FileSystem.InvalidOperationException("Target file already exists {0}", to.GetPath());
                
                IFileSystemNode node = GetFileSystemNode(session);
                IFileSystemNode toNode = to.GetFileSystemNode(session);

                // The same node and the same relative path mean source and target are identical,
                // so the method returns with nothing moved; the finally block still reports a
                // rename with a null exception.
                if (node.Identifier == toNode.Identifier)
                {
                    if (GetRelativePath() == to.GetRelativePath())
                        return;
                }
                else if (IsMountPoint() && node.IsAncestorOf(session, toNode))
                {
                    // Only a mount-point source is tested for a move into its own subtree, using
                    // node ancestry.
                    throw new EnterpriseDT.Net.FtpServer.FileSystem.InvalidOperationException("Cyclic move error {0} -> {1}", CombinePaths(GetPath(), GetRelativePath()), to.GetPath());
                }
                
                // The source is looked up again through the provider, and the adapter call
                // receives the target's adapter, node and relative path alongside the source's.
                VirtualPath source = vfsProvider.GetChildFile(session, node, GetRelativePath());
                source.GetAdapter(session).MoveFile(session, source.GetFileSystemNode(session), source.GetRelativePath(), to.GetAdapter(session), toNode, to.GetRelativePath());
            }
            catch (VirtualFileSystemException exc)
            {
                exc.VirtualPath = this;
                ex = exc;
                throw;
            }
            catch (Exception exc)
            {
                ex = exc;
                throw;
            }
            finally
            {
                if (session is SessionBase)
                {
                    // Arguments are the target path first, then the source path.
                    if (isFile)
                        ((SessionBase)session).NotifyFileRenamed(to.GetPath(), GetPath(), ex);
                    else
                    if (isDir)
                        ((SessionBase)session).NotifyFolderRenamed(to.GetPath(), GetPath(), ex);
                }
            }
        }

        /// <summary>
        /// Copy the file or the directory (deeply).
        /// </summary>
        public void CopyTo(ISession session, VirtualPath to)
        {
            try
            {
                DirectoryExists(session);

                if (!FileExists(session) && !DirectoryExists(session))
                    throw new VirtualNotFoundException(GetPath());
                
                // FileRead on the source and FileWrite on the target are required for both files
                // and directories.
                if (!GetPermissions(session)[PermissionBits.FileRead])
                    throw new VirtualFilePermissionException(PermissionBits.FileRead, session.GetUserRootRelativePath(GetPath()));
                if (!to.GetPermissions(session)[PermissionBits.FileWrite])
                    throw new VirtualFilePermissionException(PermissionBits.FileWrite, session.GetUserRootRelativePath(to.GetPath()));
                
                IFileSystemNode node = GetFileSystemNode(session);
                IFileSystemNode toNode = to.GetFileSystemNode(session);

                // Same self-copy and ancestry checks as MoveTo, made once here; DoCopyTo repeats
                // neither of them for nested entries.
                if (node.Identifier == toNode.Identifier)
                {
                    if (GetRelativePath() == to.GetRelativePath())
                        return;
                }
                else if (IsMountPoint() && node.IsAncestorOf(session, toNode))
                {
                    throw new EnterpriseDT.Net.FtpServer.FileSystem.InvalidOperationException("Cyclic move error {0} -> {1}", CombinePaths(GetPath(), GetRelativePath()), to.GetPath());
                }
                
                DoCopyTo(session, to);
            }
            catch (VirtualFileSystemException ex)
            {
                ex.VirtualPath = this;
                throw;
            }
        }
        
        /// <summary>
        /// Recursive worker. A file replaces any existing target file, which needs FileDelete
        /// there, and is copied by the source adapter. A directory creates the target if it is
        /// missing and recurses into each entry from ListFiles, so hidden entries and virtual child
        /// nodes follow ListFiles' rules and DirList is checked at each level.
        /// </summary>
        private void DoCopyTo(ISession session, VirtualPath to)
        {
            IFileSystemNode node = GetFileSystemNode(session);
            IFileSystemNode toNode = to.GetFileSystemNode(session);

            bool isFile = FileExists(session);
            bool isDir = DirectoryExists(session);

            if (!isFile && !isDir)
                throw new VirtualNotFoundException(GetPath());

            if (isFile)
            {
                if (to.FileExists(session))
                {
                    log.Debug("{0} exists - deleting", to);
                    
                    if (!to.GetPermissions(session)[PermissionBits.FileDelete])
                        throw new VirtualFilePermissionException(PermissionBits.FileDelete, session.GetUserRootRelativePath(to.GetPath()));
                                            
                    // DeleteFile checks FileDelete again and raises its own notification.
                    to.DeleteFile(session);
                }
                
                VirtualPath source = vfsProvider.GetChildFile(session, node, GetRelativePath());
                source.GetAdapter(session).CopyFile (session, source.GetFileSystemNode(session), source.GetRelativePath(), to.GetAdapter(session), toNode, to.GetRelativePath());
            }
            else if (isDir)
            {
                // An existing target directory is reused, and any contents it already has are left
                // in place.
                if (!to.DirectoryExists(session))
                {
                    to.CreateDirectory(session);
                }
                
                foreach (VirtualFileInfo fileInfo in ListFiles(session, null))
                {
                    // Child paths are built as strings and resolved through the provider, so each
                    // child gets its own node and split point.
                    String childPath = PathUtil.Combine(GetPath(), fileInfo.Name);
                    VirtualPath child = vfsProvider.GetFileByPath(session, childPath);
                    
                    String toChildPath = PathUtil.Combine(to.GetPath(), fileInfo.Name);
                    VirtualPath toChild = vfsProvider.GetFileByPath(session, toChildPath);
                    
                    child.DoCopyTo(session, toChild);
                }
            }
        }

        /// <summary>
        /// Access to size watcher.
        /// </summary>
        public ISizeWatcher GetSizeWatcher(ISession session)
        {
            // No permission check or exception tagging is done here.
            return GetAdapter(session).GetSizeWatcher(session, GetFileSystemNode(session), GetRelativePath());
        }

        /// <summary>
        /// File path evaluation methods
        /// </summary>

        static public String CombinePaths(String pathLeft, String pathRight)
        {
            if (pathLeft == null)
            {
                throw new ArgumentNullException("pathLeft is null");
            }
            if (pathRight == null)
            {
                pathRight = "";
            }

            // An empty or "." right side returns the left side unchanged, even if it ends with
            // '/'.
            if (pathRight == "" || pathRight == ".")
            {
                return pathLeft;
            }
            // One separator is trimmed from each side before joining: "/" and "a" give "/a", and
            // "/a/" with "/b" give "/a/b".
            if (pathLeft.EndsWith(GetSeparatorString()))
            {
                pathLeft = pathLeft.Substring(0, pathLeft.Length - 1);
            }
            if (pathRight.StartsWith(GetSeparatorString()))
            {
                pathRight = pathRight.Substring(1);
            }
            return pathLeft + GetSeparatorString() + pathRight;
        }
        
        static public String PathAfterFollowingSpecialReferences(String path)
        {
            // SplitPath already normalizes, so the second pass changes nothing; e.g. "/a/./b/../c"
            // gives "/a/c", and "/.." gives "", which Resolve maps to "/".
            return JoinAll(NormalizeSegments(SplitPath(path)));
        }

        /// <summary>
        /// Absolute path concatenation of several path parts.
        /// </summary>
        static public String CombinePaths(String pathLeft, String pathRight, params String[] pathN)
        {
            // Folds left to right, so each further part is appended with one separator between.
            String absolutePath = CombinePaths(pathLeft, pathRight);
            foreach (String path in pathN)
            {
                absolutePath = CombinePaths(absolutePath, path);
            }
            return absolutePath;
        }
        
        /// <summary>
        /// Absolute path concatenation
        /// </summary>
        static public String operator + (VirtualPath pathLeft, VirtualPath pathRight)
        {
            // Both operators return a string, not a VirtualPath, and neither normalizes; the right
            // side's leading '/' is trimmed, so "/a" + "/b" gives "/a/b".
            return CombinePaths(pathLeft.GetPath(), pathRight.GetPath());
        }

        /// <summary>
        /// Absolute path concatenation
        /// </summary>
        static public String operator + (VirtualPath pathLeft, String pathRight)
        {
            return CombinePaths(pathLeft.GetPath(), pathRight);
        }

        /// <summary>
        /// Path name decomposition.
        /// </summary>
        static public List<String> SplitPath(String path)
        {
            // A null path gives an empty list; only '/' splits, and the result is normalized, e.g.
            // "/a//b/" gives ["", "a", "b"].
            if (path == null)
            {
                return new List<String>();
            }

            return NormalizeSegments(new List<String>(path.Split('/')));
        }

        /// <summary>
        /// Removes redundant ".", ".." and empty elements from the path nodes.
        /// </summary>
        static public List<String> NormalizeSegments(List<String> pathNodes)
        {
            // An empty list is returned as the same instance; any other input yields a new list.
            if (pathNodes.Count == 0)
            {
                return pathNodes;
            }

            List<String> cleanPathNodes = new List<String>();

            for (int i = 0; i < pathNodes.Count; i ++)
            {
                String pathNode = pathNodes[i];

                // The first element is kept as is, even "." or ".."; an empty first element is the
                // absolute-path marker.
                if (i == 0)
                {
                    // Add at least 1 slash (at the beginning)
                    cleanPathNodes.Add(pathNode);
                    continue;
                }

                // ".." removes the previous segment unless that is "" (the root marker) or "..",
                // and is never appended itself. So ["", "a", "..", ".."] gives [""] and the path
                // cannot climb above the root, while in a relative path extra ".." segments are
                // dropped, e.g. "a/../.." gives [].
                if (pathNode == "..")
                {
                    // Find the previous entry level (full path)
                    if (cleanPathNodes.Count > 0 && cleanPathNodes [cleanPathNodes.Count - 1] != ".." && cleanPathNodes [cleanPathNodes.Count - 1] != "")
                    {
                        cleanPathNodes.RemoveAt(cleanPathNodes.Count - 1);
                    }
                }
                else
                if (pathNode == "" || pathNode == ".")
                {
                    // Skip redundant "." and ""
                }
                else
                {
                    cleanPathNodes.Add(pathNode);
                }
            }

            return cleanPathNodes;
        }

        /// <summary>
        /// File name from the path.
        /// </summary>
        static public String GetLastSegment(String path)
        {
            // Returns the text after the last '/': "/a/b" gives "b", "/a/" gives "", and a string
            // without '/' is returned whole.
            if (path.Contains(GetSeparatorString()))
            {
                return path.Substring(path.LastIndexOf(GetSeparator()) + 1);
            }

            return path;
        }

        /// <summary>
        /// Parent path from the path.
        /// </summary>
        static public String GetParentPath(String path)
        {
            // Returns the text before the last '/': "/a/b" gives "/a" and "/a" gives "", while a
            // string without '/' is returned unchanged rather than as an empty parent.
            if (path.Contains(GetSeparatorString()))
            {
                return path.Substring(0, path.LastIndexOf(GetSeparator()));
            }

            return path;
        }

        /// <summary>
        /// Joins itemCount segments starting at startIndex, or all remaining ones when itemCount is
        /// negative, with a separator before each included segment except the first. With ["", "a",
        /// "b"]: (0, -1) gives "/a/b", (1, -1) gives "a/b", (0, 2) gives "/a". The whole sequence
        /// is enumerated even past the range, and a range outside it gives "".
        /// </summary>
        static public String JoinSegments(IEnumerable<String> pathNodes, int startIndex, int itemCount)
        {
            StringBuilder sb = new StringBuilder();
            
            int currIndex = 0;
            
            foreach (String pathNode in pathNodes)
            {
                if (currIndex > startIndex && (itemCount < 0 || currIndex < startIndex + itemCount))
                {
                    sb.Append(GetSeparatorString());
                }

                if (currIndex >= startIndex)
                {
                    if (itemCount < 0 || currIndex < startIndex + itemCount)
                    {
                        sb.Append(pathNode);
                    }
                }

                currIndex ++;
            }

            return sb.ToString();
        }

        static public String JoinFrom(IEnumerable<String> pathNodes, int startIndex)
        {
            return JoinSegments(pathNodes, startIndex, -1);
        }

        static public String JoinAll(IEnumerable<String> pathNodes)
        {
            return JoinSegments(pathNodes, 0, -1);
        }

        /// <summary>
        /// Returns the string representation of virtual path.
        /// </summary>
        public override String ToString()
        {
            // Shows the full path, then in parentheses the node's own ToString text followed by
            // the relative path.
            return GetPath() + " (" + vfsParentNode + "/" + GetRelativePath() + ")";
        }

        /// <summary>
        /// Asks the adapter for the permissions of this node and relative path, and falls back to
        /// the session's permissions for the node identifier and relative path when the adapter
        /// returns null. Callers invoke it once per check, so a method testing two bits queries
        /// twice.
        /// </summary>
        private EffectivePermissions GetPermissions(ISession session)
        {
            EffectivePermissions ep = GetAdapter(session).GetPermissions(session, GetFileSystemNode(session), GetRelativePath());
			if (ep == null)
				return session.GetFilePermissions(vfsParentNode.Identifier, GetRelativePath());
			return ep;
        }
    }
}
