/*
 * Pairs a message string with its log tag; ToString returns only the message text, and the tag is
 * available through GetLogTag.
 */
using Debug = EnterpriseDT.Util.Debug;
namespace Messaging
{
 internal class LogMessage
 {
 private readonly string message;
 private readonly Debug.ILogTag logTag;
 
 public LogMessage(string message, Debug.ILogTag logTag)
 {
 this.message = message;
 this.logTag = logTag;
 }
 
 public string Message => message;
 
 public Debug.ILogTag GetLogTag()
 {
 return logTag;
 }
 
 public override string ToString()
 {
 return message;
 }
 }
}
