/*
 * Gives each tag a per-prefix sequence number, so the first tag made with prefix "X" is named
 * "X.1" and the next "X.2"; one static lock guards the shared counts.
 */
using System.Collections.Specialized;
namespace EnterpriseDT.Util.Debug
{
 public class LogTag : ILogTag
 {
 private static readonly object syncLock = new object();
 private static readonly ListDictionary prefixCounts = new ListDictionary();
 private readonly int id;
 private readonly string prefix;
 
 public LogTag(string prefix)
 {
 lock (syncLock)
 {
 if (prefixCounts.Contains(prefix))
 {
 id = (int) prefixCounts[prefix];
 id++;
 }
 else
 {
 id = 1;
 }
 prefixCounts[prefix] = id;
 }
 this.prefix = prefix;
 }
 
 public int Id => id;
 
 public virtual string Name => prefix + "." + id;
 
 public string GetLogTag()
 {
 return Name;
 }
 }
}
