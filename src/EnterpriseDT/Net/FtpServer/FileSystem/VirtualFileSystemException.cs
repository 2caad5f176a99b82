using System;

using EnterpriseDT.Net.FtpServer.Core;

using VirtualFileSystem;

namespace EnterpriseDT.Net.FtpServer.FileSystem {

  /// <summary>Superclass for all virtual file system exceptions.</summary>
  public abstract class VirtualFileSystemException : ServerException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public VirtualFileSystemException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public VirtualFileSystemException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base( innerException, messageFormat, messageArgs) {}

    ///<summary>Virtual path behind the exception.</summary>
    internal VirtualPath VirtualPath { get; set; }
  }

  /// <summary>This exception occurs when an illegal or invalid virtual path is used.</summary>
  public class InvalidVirtualPathException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public InvalidVirtualPathException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public InvalidVirtualPathException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base( innerException, messageFormat, messageArgs) { }
  }

  /// <summary>This exception occurs when some virtual file system entity was not found.</summary>
  public class VirtualNotFoundException : VirtualFileSystemException {

    /// <summary>The virtual path that was not found.</summary>
    private string path;

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArgs">The message arguments</param>
    public VirtualNotFoundException(string messageFormat, params object[] messageArgs)
             : base(messageFormat, messageArgs) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArgs">The message arguments</param>
    public VirtualNotFoundException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base( innerException, messageFormat, messageArgs) { }

    /// <summary>The virtual path that was not found.</summary>
    public string Path {
      get {
        return path;
      }
    }
  }

  /// <summary>This exception occurs when a virtual file was not found when constructing a virtual file path.</summary>
  public class VirtualFileNotFoundException : VirtualNotFoundException {

    /// <summary>Create a server exception with the given path as the message.</summary>
    /// <param name="path">The path</param>
    public VirtualFileNotFoundException(string path)
      : base(path) { }

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArgs">The message arguments</param>
    public VirtualFileNotFoundException(string messageFormat, params object[] messageArgs)
             : base(messageFormat, messageArgs) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArgs">The message arguments</param>
    public VirtualFileNotFoundException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}
  }

  /// <summary>This exception occurs when a virtual directory was not found when constructing a virtual file path.</summary>
  public class VirtualDirectoryNotFoundException : VirtualNotFoundException {

    /// <summary>Create a server exception with the given path as the message.</summary>
    /// <param name="path">The path</param>
    public VirtualDirectoryNotFoundException(string path)
      : base(path) { }

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArgs">The message arguments</param>
    public VirtualDirectoryNotFoundException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}
  }

  /// <summary>This exception occurs when a file permission is not available.</summary>
  public class VirtualFilePermissionException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public VirtualFilePermissionException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public VirtualFilePermissionException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}

    /// <summary>Create the exception for a missing permission on the given path.</summary>
    /// <param name="permission">The permission that was required</param>
    /// <param name="path">The path, as the user sees it</param>
    public VirtualFilePermissionException(PermissionBits permission, string path)
             : base("Permission denied ({0}): {1}", permission, path) {}
  }

  /// <summary>This exception occurs when an object (i.e. a virtual directory mapping) requests for an incompatible file
  /// system adapter.</summary>
  public class IncompatibleAdapterException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public IncompatibleAdapterException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public IncompatibleAdapterException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}
  }

  /// <summary>This exception occurs when an operation is requested that is not valid for the file system entity.</summary>
  public class InvalidOperationException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public InvalidOperationException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public InvalidOperationException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}
  }

  /// <summary>This exception occurs when a virtual file stream cannot be accessed or an IO error occurs upon it.</summary>
  public class VirtualFileIOException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public VirtualFileIOException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public VirtualFileIOException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}
  }

  /// <summary>Thrown when a virtual zip file exception occurs within the virtual zip file system.</summary>
  public class VirtualZipFileException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public VirtualZipFileException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) {}

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public VirtualZipFileException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) {}
  }

  /// <summary>This exception occurs when a virtual file was not able to create a Stream for some reason.
  /// This may be because the virtual path represents a directory instead of a file,
  /// or because there is no support in the underlying file system to stream such files.</summary>
  public class NotStreamableException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public NotStreamableException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) { }
    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArgs">The message arguments</param>
    public NotStreamableException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) { }
  }

  /// <summary>This exception occurs when an operation is cancelled because it may result in a user exceeding their quota.</summary>
  public class QuotaException : VirtualFileSystemException {
    private long quotaExcess;

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public QuotaException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) { }

    public long QuotaExcess { get { return quotaExcess; } }
  }

  /// <summary>This exception occurs when a file is expired and not able to be accessed -- read, written, renamed, deleted, moved or created.</summary>
  public class VirtualFileExpiredException : VirtualFileSystemException {

    /// <summary>Create a server exception with the given message format and arguments.</summary>
    /// <param name="messageFormat">The message format</param>
    /// <param name="messageArguments">The message arguments</param>
    public VirtualFileExpiredException(string messageFormat, params object[] messageArguments)
             : base(messageFormat, messageArguments) { }

    /// <summary>Create a server exception with the given inner exception.</summary>
    /// <param name="innerException">The inner exception</param>
    public VirtualFileExpiredException(Exception innerException, string messageFormat, params object[] messageArgs)
             : base(innerException, messageFormat, messageArgs) { }
  }
}
