/*
 * Turns MessageID values into reply text for the FTP server, preferring per-culture text from the
 * server's configuration and falling back to built-in English templates. The constructor fills the
 * fallback table and then checks that it covers the whole enum, so a catalog only exists once
 * every ID has a default. FormatMessage looks up the configured text by the enum member's name
 * under the culture's name, then fills in positional arguments with string.Format while holding
 * the instance lock. The language helpers read the same server configuration on each call rather
 * than caching it.
 */
using System;
using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Core;
using ConfigException = EnterpriseDT.Net.FtpServer.Config.ConfigException;
namespace FtpMessages
{
 internal class FtpMessageCatalog
 {
 /// <summary>
 /// Queried through GetConfig on each lookup; nothing from the configuration is stored in this
 /// class.
 /// </summary>
 private readonly Server server;
 /// <summary>
 /// Built-in templates keyed by MessageID; the placeholders {0}, {1} and {2} are filled in order
 /// from the args array passed to FormatMessage.
 /// </summary>
 private readonly Dictionary<MessageID, string> defaultMessages = new Dictionary<MessageID, string>();
 
 internal FtpMessageCatalog(Server server)
 {
 this.server = server;
 // Each assignment uses the indexer, so a repeated ID keeps the last text instead of throwing; the
 // finished table must cover every MessageID value or ValidateMessages rejects it.
 defaultMessages[MessageID.ChangedDir] = "Directory changed to \"{0}\".";
 defaultMessages[MessageID.PrintDir] = "\"{0}\" is current directory.";
 defaultMessages[MessageID.OutOfSequence] = "{0} out of sequence.";
 defaultMessages[MessageID.NoSuchFile] = "{0}: No such file or directory.";
 defaultMessages[MessageID.CantOpenData] = "Can't open data connection.";
 defaultMessages[MessageID.NoCommand] = "No command sent";
 defaultMessages[MessageID.NotImplemented] = "Command not implemented: {0}";
 defaultMessages[MessageID.NotEnabled] = "Command not enabled: {0}";
 defaultMessages[MessageID.DirNotExist] = "Directory does not exist.";
 defaultMessages[MessageID.CreatedDir] = "Created directory \"{0}\".";
 defaultMessages[MessageID.FailListDir] = "Failed to open directory.";
 defaultMessages[MessageID.FailOpenFile] = "Failed to open file.";
 defaultMessages[MessageID.FileNotExist] = "File does not exist.";
 defaultMessages[MessageID.IllegalPort] = "Illegal PORT command.";
 defaultMessages[MessageID.LoginIncorrect] = "Login incorrect";
 defaultMessages[MessageID.HomeDirNotSet] = "Home directory not set or invalid.";
 defaultMessages[MessageID.LoggedIn] = "User {0} logged in.";
 defaultMessages[MessageID.NoopOK] = "NOOP command successful.";
 defaultMessages[MessageID.OpeningDataForFile] = "Opening {0} mode data connection for {1}";
 defaultMessages[MessageID.OpeningDataForList] = "Opening {0} mode data connection for listing";
 defaultMessages[MessageID.PasswordRequired] = "Password required for {0}";
 defaultMessages[MessageID.AnonPasswordRequired] = "Guest login ok, send your complete e-mail address as password.";
 defaultMessages[MessageID.PleaseLogin] = "Please login with USER and PASS";
 defaultMessages[MessageID.CommandOK] = "{0} command successful.";
 defaultMessages[MessageID.TransferAborted] = "Transfer aborted.";
 defaultMessages[MessageID.TransferComplete] = "Transfer complete{0}";
 defaultMessages[MessageID.TypeNotUnderstood] = "'TYPE {0}' not understood.";
 defaultMessages[MessageID.TypeSet] = "Type set to {0}";
 defaultMessages[MessageID.MissingArgument] = "Missing argument(s).";
 defaultMessages[MessageID.InvalidFileOrFolderName] = "Invalid file or folder name.";
 defaultMessages[MessageID.InvalidLangName] = "Invalid language name.  Use format ab-CD (e.g. en-US).";
 defaultMessages[MessageID.InvalidDirectoryName] = "Invalid directory name.";
 defaultMessages[MessageID.InvalidDateTime] = "Invalid date-time.";
 defaultMessages[MessageID.NotImplementedForParameter] = "Not implemented for parameter {0}.";
 defaultMessages[MessageID.LangOK] = "Language changed to {0}.";
 // Two-line greeting: {0} on the first line, then a CRLF, then {1} and {2} joined by " v ";
 // WelcomeNoProductVersion keeps only {0}.
 defaultMessages[MessageID.Welcome] = "{0}\r\n{1} v {2}";
 defaultMessages[MessageID.WelcomeNoProductVersion] = "{0}";
 defaultMessages[MessageID.Goodbye] = "Goodbye.";
 defaultMessages[MessageID.EnteringPassiveMode] = "Entering Passive Mode {0}.";
 defaultMessages[MessageID.ServiceNotAvailable] = "Service not available, closing control connection.";
 defaultMessages[MessageID.RestartMarkerInvalid] = "REST requires a value greater than or equal to 0.";
 defaultMessages[MessageID.RestartMarker] = "Restarting at {0}. Send STOR or RETR to initiate transfer.";
 defaultMessages[MessageID.FileSize] = "{0}";
 // The {0} argument goes directly between "Features:" and "END", so any separators or line breaks
 // have to be part of that argument.
 defaultMessages[MessageID.Features] = "Features:{0}END";
 defaultMessages[MessageID.FileTimestamp] = "{0}";
 defaultMessages[MessageID.SetFileTimestamp] = "Modify={0}; {1}";
 defaultMessages[MessageID.System] = "{0}";
 defaultMessages[MessageID.OperationNotPermitted] = "{0}: Operation not permitted.";
 defaultMessages[MessageID.CannotRestartStream] = "{0}: Cannot restart transfer on this file.";
 defaultMessages[MessageID.FailDeleteFile] = "{0}: Failed to delete file.";
 defaultMessages[MessageID.FailDeleteDirectory] = "{0}: Failed to delete directory.";
 defaultMessages[MessageID.ReadyForDestinationName] = "File or directory exists, ready for destination name.";
 defaultMessages[MessageID.RenameSuccessful] = "Rename successful.";
 defaultMessages[MessageID.UnknownAuthType] = "Unknown AUTH type.";
 defaultMessages[MessageID.AuthSuccessful] = "AUTH {0} successful.";
 defaultMessages[MessageID.AuthRequired] = "AUTH required before PBSZ.";
 defaultMessages[MessageID.CommandSuccessful] = "{0} successful.";
 defaultMessages[MessageID.PbszRequired] = "PBSZ required before PROT.";
 defaultMessages[MessageID.RequestedProtLevelNotSupported] = "Requested PROT level not supported by mechanism.";
 defaultMessages[MessageID.CommandProtectionLevelDenied] = "Command protection level denied for policy reasons.";
 defaultMessages[MessageID.AbortSuccessful] = "ABOR successful.";
 defaultMessages[MessageID.SyntaxErrorInParameters] = "{0}: syntax error in parameters.";
 defaultMessages[MessageID.AlreadyLoggedIn] = "Already logged in.";
 defaultMessages[MessageID.TLSRequired] = "Control channel must be secured (with AUTH) prior to logging in.";
 // The SITE result in {0} comes first, followed by a CRLF and the fixed success line; the failure
 // template below has the same shape.
 defaultMessages[MessageID.SiteReturnValue] = "{0}\r\nSITE command successful.";
 defaultMessages[MessageID.SiteCommandError] = "{0}\r\nSITE command failed.";
 defaultMessages[MessageID.DirectoryEmpty] = "Directory empty.";
 defaultMessages[MessageID.CertificateUnavailable] = "Server error";
 defaultMessages[MessageID.RestrictedMode] = "Server in Restricted Mode - local connections only";
 defaultMessages[MessageID.IsADirectory] = "{0} is a directory not a file.";
 defaultMessages[MessageID.IsAFile] = "{0} is a file not a directory.";
 defaultMessages[MessageID.TooManyConnections] = "Too many connections to this site";
 defaultMessages[MessageID.NoAnonAllowed] = "Anonymous logins not allowed.";
 defaultMessages[MessageID.TooManyAnonConnections] = "Too many anonymous connections to this site";
 defaultMessages[MessageID.ProtocolNotSupported] = "Protocol not supported";
 defaultMessages[MessageID.CccWithoutSSLClosure] = "{0} successful.  SSL closure (close_notify) is disabled.";
 defaultMessages[MessageID.XCRC] = "{0}";
 defaultMessages[MessageID.ModeEnabled] = "MODE {0} enabled.";
 defaultMessages[MessageID.ModeNotUnderstood] = "MODE {0} not understood.";
 defaultMessages[MessageID.OptsSetOK] = "OPTS MODE Z {0} set to {1}.";
 defaultMessages[MessageID.OptsInvalid] = "OPTS MODE Z {0} is invalid.";
 defaultMessages[MessageID.OptsNotAvailable] = "OPTS MODE Z {0} is not available.";
 defaultMessages[MessageID.OptsNotUnderstood] = "Option not understood.";
 defaultMessages[MessageID.OptsUTF8On] = "UFT8 enabled.";
 defaultMessages[MessageID.OptsUTF8Off] = "Encoding set to server default {0}.";
 defaultMessages[MessageID.AlloNotNecessary] = "No storage allocation necessary.";
 defaultMessages[MessageID.IPAddressDenied] = "Access denied by IP filter";
 defaultMessages[MessageID.ServerError] = "Internal error.  Contact server administrator.";
 defaultMessages[MessageID.CannotCreateDirectory] = "Cannot create subdirectory inside virtual directory.";
 defaultMessages[MessageID.DirectoryExists] = "{0} directory already exists.";
 defaultMessages[MessageID.FileExists] = "{0} file exists.";
 defaultMessages[MessageID.QuotaReached] = "Quota reached ({0}).";
 defaultMessages[MessageID.ArchiveOperationNotPermitted] = "{0}: operation not supported for an archive.";
 defaultMessages[MessageID.DeveloperMode] = "Server in Developer Mode - local connections only";
 defaultMessages[MessageID.FilenameNotAllowed] = "Filename not allowed";
 defaultMessages[MessageID.Status] = "{0}FTP Service status:{1}End of status.";
 // Runs last so the check sees the complete table; without it, a missing ID would only surface
 // later as a KeyNotFoundException from the indexer in FormatMessage.
 ValidateMessages();
 }
 
 /// <summary>
 /// Walks every member of the MessageID enum and throws a ConfigException naming the first one that
 /// has no default text, which aborts construction of the catalog.
 /// </summary>
 private void ValidateMessages()
 {
 // Uses the same instance lock as FormatMessage, so the two never run at the same time.
 lock (this)
 {
 foreach (MessageID messageId in Enum.GetValues(typeof (MessageID)))
 {
 if (!defaultMessages.ContainsKey(messageId))
 {
 throw new ConfigException("Missing MessageID: " + messageId);
 }
 }
 }
 }
 
 /// <summary>
 /// Returns the configured text for culture.Name when there is one, otherwise the built-in
 /// template, with args filled in. For example, MessageID.LoggedIn with args {"anonymous"} and no
 /// configured override gives "User anonymous logged in.".
 /// </summary>
 internal string FormatMessage(System.Globalization.CultureInfo culture, MessageID messageId, object[] args)
 {
 lock (this)
 {
 // The configuration is keyed by the enum member's name, such as "NoSuchFile", not by its numeric
 // value.
 var text = LookupServerMessage(culture, messageId.ToString());
 // Only null falls back to the default; an empty string from the configuration is returned as the
 // message.
 if (text == null)
 {
 text = defaultMessages[messageId];
 }
 // A null args becomes an empty array, which works for templates like "Goodbye." but makes
 // string.Format throw a FormatException for any template that has a placeholder.
 return string.Format(text, args ?? new object[0]);
 }
 }
 
 internal bool IsLanguageSupported(System.Globalization.CultureInfo culture)
 {
 // True when the configuration's language list has an entry whose ID matches the culture name,
 // such as "en-US".
 return server.GetConfig().Language.FindByLanguageID(culture.Name) != null;
 }
 
 internal string LookupServerMessage(System.Globalization.CultureInfo culture, string messageName)
 {
 // FormatMessage treats a null result from this lookup as meaning there is no override.
 return server.GetConfig().GetMessage(culture.Name, messageName);
 }
 
 internal string GetLanguageName(System.Globalization.CultureInfo culture)
 {
 // Expects a culture that IsLanguageSupported accepts, because the Name of the lookup result is
 // read without a null check.
 return server.GetConfig().Language.FindByLanguageID(culture.Name).Name;
 }
 }
}
