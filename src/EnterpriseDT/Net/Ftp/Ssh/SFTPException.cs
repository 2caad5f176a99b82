using System;

namespace EnterpriseDT.Net.Ftp.Ssh {

/// <summary>
/// Thrown to indicate a problem during Sftp operation.
/// </summary>
[Serializable]
public class SFTPException : FileTransferException {
	public SFTPException( string msg ) : base( msg ) {
	}

	public SFTPException( string msg, int code ) : base( msg, code ) {
	}
}

/// <summary>
///  Thrown when problems occur connecting to the SFTP server
/// </summary>
[Serializable]
public class SFTPConnectException : SFTPException {

	string serverReply;

	public SFTPConnectException( string msg, string serverReply ) : base( msg ) {
		this.serverReply = serverReply;
	}

	public string ServerReply {
		get { return serverReply; }
	}
}

/// <summary>
/// Thrown when problems occur authenticating with the server
/// </summary>
[Serializable]
public class SFTPAuthenticationException : SFTPException {
	public SFTPAuthenticationException( string msg ) : base( msg ) {
	}
}

}
