using System;
using System.Text;
using System.Collections.Generic;
namespace EnterpriseDT.Net.FtpServer.Config
{
	/// <summary>
	/// Defines constants for the server.
	/// </summary>
	public class Constants {

		/// <summary>
		/// Application sub-directory name in the normal, actual ApplicationData
		/// path (<see cref="Environment.SpecialFolder.ApplicationData"/> - not
		/// <see cref="Environment.SpecialFolder.CommonApplicationData"/>)
		/// </summary>
		public const string APPDATA_SUB_DIR = @"Harborline Systems\Complete FTP";

		/// <summary>
		/// Directory for temporary files
		/// </summary>
		public const string TEMP_DIR = @"Temp";
		
		/// <summary>
		/// Directory for plug-ins that will always be loaded at server startup
		/// </summary>
		public const string PLUG_IN_DIR = @"Extensions";
		
		/// <summary>
		/// Block filter message returned in exception string for a blocked IP address exception.
		/// </summary>
		public const string IP_FILTER_BLOCK_MESSAGE = "BLOCKED";

		/// <summary>
		/// The name of the "Shares" folder that is created underneath the
		/// home folder of the user.
		/// </summary>
		public const string USER_SHARE_FOLDER = "Shares";
		
		/// <summary>
		/// Static deployment descriptor URL path for the CompleteBox User
		/// Edition stuff...
		/// </summary>
		public const string COMPLETEBOX_DEPLOYMENT_DESCRIPTOR = @"\Share\Client\Windows\Web\CompleteBox.application";

		/// <summary>
		/// Text/HTML MIME type as served normally by web servers.
		/// </summary>
		public const string TEXT_HTML_MIME_TYPE = "text/html";
		
		/// <summary>
		/// Javascript/JSON MIME type as served normally by web servers.
		/// </summary>
		public const string JSON_MIME_TYPE = "application/json";

		/// <summary>
		/// Text encoding used for strings going to and from the config file.
		/// </summary>
		internal static Encoding DefaultEncoding = Encoding.UTF8;

		/// <summary>
		/// Holds the MIME types, keyed by file extension
		/// </summary>
		private static IDictionary<string, string> mimeTypes =  new Dictionary<string, string> ();
		
		/// <summary>
		/// The variables available for user paths
		/// </summary>
		internal static string[] UserPathTokens = {
			"%UserName%",
			"%DomainName%",
			"%HomeBaseFolder%",
			"%ExternalHomeFolder%"
		};

		public const string DEFAULT_HTML_LISTING_TEMPLATE =
			"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 3.2 Final//EN\">\r\n" +
			"<html>\r\n" +
			"<head>\r\n" +
			"<title>\r\n" +
			"Index of %FolderPath%</title>\r\n" +
			"</head>\r\n" +
			"<body>\r\n" +
			"<h1>Index of %FolderPath%</h1>\r\n" +
			"<pre>\r\n%Name,-Max(FileName)%    Last modified            Size      Description\r\n\r\n" +
			"<a href=\"..\">Parent Directory</a>\r\n" +
			"%EntryBegin%<a href=\"%FileName%\">%FileName%</a>%,Pad(FileName)%    %FileModified,-25:yyyy-MM-dd HH:mm%%FileLength,-10%\r\n" +
			"%EntryEnd%" +
			"</pre>\r\n\r\n<address>In the %TimeZoneName% Zone (GMT %TimeZoneOffset:+#;-#;0%)</address>" +
			"<FORM METHOD=POST ENCTYPE=\"multipart/form-data\" ACTION=\".\"><INPUT TYPE=FILE NAME=\"upfile\"><INPUT TYPE=SUBMIT VALUE=\"Upload File\"></FORM>" +
			"\r\n</body>\r\n</html>";

		public const string DEFAULT_HTML_ERROR_TEMPLATE =
			"<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 3.2 Final//EN\">\r\n" +
			"<html>\r\n" +
			"<head>\r\n" +
			"  <title>%ErrorCode% %ErrorName%</title>\r\n" +
			"</head>\r\n" +
			"<body>\r\n" +
			"  <h1>%ErrorCode% %ErrorName%</h1>\r\n" +
			"  <p>Error while accessing URL: %ErrorMessage%</p>\r\n" +
			"  <script>\r\n" +
			"    if (%ErrorCode%==401 || %ErrorCode%==403)\r\n" +
			"	{\r\n" +
			"	  document.write(\"<p>Redirecting to home-folder: <a href='%UserHomePath%'>%UserHomePath%</a></p>\\n\");\r\n" +
			"	  setTimeout(\"window.location='%UserHomePath%';\", 1000);\r\n" +
			"	}\r\n" +
			"  </script>\r\n" +
			"</body>\r\n" +
			"</html>\r\n";

		/// <summary>
		/// Fills the dictionary of HTTP MIME types
		/// </summary>
		static void PopulateMIMETypeDictionary ()
		{
			mimeTypes.Add ("application", "application/x-ms-application");
			mimeTypes.Add ("au", "audio/basic");
			mimeTypes.Add ("avi", "video/avi");
			mimeTypes.Add ("bmp", "image/bmp");
			mimeTypes.Add ("bz2", "application/x-bzip2");
			mimeTypes.Add ("css", "text/css");
			mimeTypes.Add ("csv", "text/csv");
			mimeTypes.Add ("dtd", "application/xml-dtd");
			mimeTypes.Add ("doc", "application/msword");
			mimeTypes.Add ("docx", "application/vnd.openxmlformats-officedocument.wordprocessingml.document");
			mimeTypes.Add ("dotx", "application/vnd.openxmlformats-officedocument.wordprocessingml.template");
			mimeTypes.Add ("es", "application/ecmascript");
			mimeTypes.Add ("exe", "application/octet-stream");
			mimeTypes.Add ("gif", "image/gif");
			mimeTypes.Add ("gz", "application/x-gzip");
			mimeTypes.Add ("gzip", "application/x-gzip");
			mimeTypes.Add ("hqx", "application/mac-binhex40");
			mimeTypes.Add ("html", Constants.TEXT_HTML_MIME_TYPE);
			mimeTypes.Add ("htm", Constants.TEXT_HTML_MIME_TYPE);
			mimeTypes.Add ("ico", "image/vnd.microsoft.icon");
			mimeTypes.Add ("jar", "application/java-archive");
			mimeTypes.Add ("jpg", "image/jpeg");
			mimeTypes.Add ("jpeg", "image/jpeg");
			mimeTypes.Add ("js", "application/javascript");
			mimeTypes.Add ("jss", Constants.TEXT_HTML_MIME_TYPE);
			mimeTypes.Add ("json", Constants.JSON_MIME_TYPE);
			mimeTypes.Add ("midi", "audio/x-midi");
			mimeTypes.Add ("mid", "audio/midi");
			mimeTypes.Add ("mp3", "audio/mpeg");
			mimeTypes.Add ("mp2", "audio/mpeg");
			mimeTypes.Add ("mpeg", "video/mpeg");
			mimeTypes.Add ("ogg", "audio/vorbis");
			mimeTypes.Add ("pdf", "application/pdf");
			mimeTypes.Add ("pl", "application/x-perl");
			mimeTypes.Add ("png", "image/png");
			mimeTypes.Add ("potx", "application/vnd.openxmlformats-officedocument.presentationml.template");
			mimeTypes.Add ("ppsx", "application/vnd.openxmlformats-officedocument.presentationml.slideshow");
			mimeTypes.Add ("ppt", "application/vnd.ms-powerpoint");
			mimeTypes.Add ("pptx", "application/vnd.openxmlformats-officedocument.presentationml.presentation");
			mimeTypes.Add ("ps", "application/postscript");
			mimeTypes.Add ("qt", "video/quicktime");
			mimeTypes.Add ("ra", "audio/vnd.rn-realaudio");
			mimeTypes.Add ("ram", "audio/vnd.rn-realaudio");
			mimeTypes.Add ("rdf", "application/rdf+xml");
			mimeTypes.Add ("rtf", "application/rtf");
			mimeTypes.Add ("sgml", "text/sgml");
			mimeTypes.Add ("sit", "application/x-stuffit");
			mimeTypes.Add ("sldx", "application/vnd.openxmlformats-officedocument.presentationml.slide");
			mimeTypes.Add ("svg", "image/svg+xml");
			mimeTypes.Add ("swf", "application/x-shockwave-flash");
			mimeTypes.Add ("tar", "application/x-tar");
			mimeTypes.Add ("tgz", "application/x-tar");
			mimeTypes.Add ("tiff", "image/tiff");
			mimeTypes.Add ("tsv", "text/tab-separated-values");
			mimeTypes.Add ("txt", "text/plain");
			mimeTypes.Add ("wav", "audio/wav");
			mimeTypes.Add ("xlam", "application/vnd.ms-excel.addin.macroEnabled.12");
			mimeTypes.Add ("xls", "application/vnd.ms-excel");
			mimeTypes.Add ("xlsb", "application/vnd.ms-excel.sheet.binary.macroEnabled.12");
			mimeTypes.Add ("xlsx", "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet");
			mimeTypes.Add ("xltx", "application/vnd.openxmlformats-officedocument.spreadsheetml.template");
			mimeTypes.Add ("xml", "application/xml");
			mimeTypes.Add ("zip", "application/x-compressed-zip");
		}
		
		public static IDictionary<string, string> MIME_TYPES {
			get {
				lock (mimeTypes) {
					if (mimeTypes.Count == 0) {
						PopulateMIMETypeDictionary ();
					}
				}
				return mimeTypes;
			}
		}
	}
}
