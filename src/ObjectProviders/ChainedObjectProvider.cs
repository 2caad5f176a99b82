using EnterpriseDT.Net.FtpServer.Core;

namespace ObjectProviders
{
	internal class ChainedObjectProvider : IObjectProvider
	{
		private IObjectProvider firstProvider;
		private IObjectProvider secondaryProvider;

		public ChainedObjectProvider(IObjectProvider primary, IObjectProvider secondary) {
			firstProvider = primary;
			secondaryProvider = secondary;
		}

		public object GetObject(string key) {
			object obj = firstProvider != null ? firstProvider.GetObject(key) : null;
		
			if(obj != null) {
				return obj;
			}
			else {
				obj = secondaryProvider.GetObject(key);
				if(obj != null) {
					return obj;
				}
				else {
					throw new ServerErrorException("No such object: {0}", key);
				}
			}
		}
	}
}
