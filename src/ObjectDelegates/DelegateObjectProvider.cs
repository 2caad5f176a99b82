using EnterpriseDT.Net.FtpServer.Core;

namespace ObjectDelegates
{
	internal class DelegateObjectProvider : IObjectProvider
	{
		private ObjectLookupDelegates.ObjectNameLookup func;

		public DelegateObjectProvider(ObjectLookupDelegates.ObjectNameLookup func) {
			this.func = func;
		}

		public object GetObject(string key) {
			return func.Invoke(key);
		}
	}
}
