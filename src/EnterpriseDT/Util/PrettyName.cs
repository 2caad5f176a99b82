using System;
using System.Text;

namespace EnterpriseDT.Util {

	/// <summary>
	/// Utility class for converting names
	/// </summary>
	public class PrettyName {

		/// <summary>
		/// Converts from "userName" to "User Name"
		/// </summary>
		/// <param name="rawName">Name to convert</param>
		/// <returns>Pretty name</returns>
		public static string GetPrettyName(string rawName) {
			 return GetPrettyName(rawName, false);
		}
		
		/// <summary>
		/// Converts from "userName" to "User Name",
		/// optionally handling consecutive caps e.g.
		/// "FTPProt" to "FTP Prot" or "F T P Prot",
		/// and treats underscores as spaces
		/// </summary>
		/// <param name="rawName">Name to convert</param>
		/// <param name="allowConsecutiveCaps">
		/// Whether consecutive capitals are allowed e.g.
		/// "hereIsMyFTPProt" -> "here Is My FTP Prot"
		/// vs "here Is My F T P Prot" if false
		/// </param>
		/// <returns>Pretty name</returns>
		public static string GetPrettyName(string rawName, 
											bool allowConsecutiveCaps) {
			
			if (rawName.Length == 0) return "";
			
			StringBuilder prettyName = new StringBuilder();
			
			// first char as is
			prettyName.Append(rawName[0]);
			
			// if everything's uppeer, just pad the underscores
			if (IsAllUpper(rawName)) {
			    for (int i=1; i < rawName.Length; i++) {
			    	if (!allowConsecutiveCaps && 
			    		Char.IsUpper(rawName[i-1]) && 
			    		Char.IsUpper(rawName[i]) ) {
		 
		    			prettyName.Append(Char.ToLower(rawName[i]));
				    }
				    else if (rawName[i] == '_') {
				    	prettyName.Append(' ');
				    }
				    else {
						prettyName.Append(rawName[i]);
					}
			    }    
			}
			else {
			    // for each rest character evaluate
			    for (int i=1; i < rawName.Length; i++) {
			        
			        if (Char.IsLower(rawName[i-1])
			            && Char.IsUpper(rawName[i])) {
			            
						prettyName.Append(' ');
			        }
				    else if (Char.IsUpper(rawName[i-1]) && Char.IsUpper(rawName[i]) &&
			            (!allowConsecutiveCaps || (i < rawName.Length-1 && Char.IsLower(rawName[i+1])))) {

			            prettyName.Append(' ');
				    }
				    else if (i < rawName.Length-1 &&
			            !Char.IsDigit(rawName[i-1]) &&
			            Char.IsDigit(rawName[i]) ) {
			           
			            prettyName.Append(' ');        
				    }
				    
				    prettyName.Append(rawName[i] == '_' ? ' ' : rawName[i]);
				}        
			}
			
			return prettyName.ToString();
		}
	
		/// <summary>
		/// Are all the chars in the string upper case or underscores or digits?
		/// </summary>
		private static bool IsAllUpper(string str) {
			foreach (char c in str) {
				if (!Char.IsUpper(c) && 
					!Char.IsDigit(c) && 
					c != '_') return false;
			}
			return true;
		}
		
		/// <summary>
		/// Removes any of the given reserved chars from the name
		/// </summary>
		public static string RemoveReservedChars(string rawName, 
												string reservedChars) {
												
			StringBuilder sb = new StringBuilder();
			foreach (char c in rawName) {
				// check if this char is reserved, if so continue
				// i.e. don't append
				if (reservedChars.IndexOf(c.ToString()) < 0) {
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Remove all but alphanumeric chars
		/// </summary>
		public static string RemoveNonAlphaNumChars(string rawName) {
			return RemoveNonAlphaNumChars(rawName, "");
		}
		
		/// <summary>
		/// Remove all but alphanumeric chars,
		/// plus the additional chars specified, where
		/// additionalAllowedChars is a normal string where
		/// each character is allowed to be in the result string
		/// </summary>
		public static string RemoveNonAlphaNumChars(string rawName,
													string additionalAllowedChars) {
			StringBuilder sb = new StringBuilder();
			foreach (char c in rawName) {
				if (Char.IsLetterOrDigit(c) || 
					additionalAllowedChars.IndexOf(c.ToString())>=0) {
					
					sb.Append(c);
				}
			}
			return sb.ToString();
		}
	}
}
