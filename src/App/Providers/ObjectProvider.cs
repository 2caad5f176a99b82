/*
 * Adapts an ObjectNameLookup delegate to IObjectProvider: GetObject forwards the name to the delegate
 * and returns its result unchanged.
 */
namespace App.Providers
{
    using EnterpriseDT.Net.FtpServer.Core;
    using ObjectLookupDelegates;
    using System.Runtime.CompilerServices;

    internal class ObjectProvider : IObjectProvider
    {
        private ObjectNameLookup lookup;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectProvider(ObjectNameLookup lookup)
        {
            this.lookup = lookup;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetObject(string name)
        {
            // Nothing is cached, so each call invokes the delegate again.
            return this.lookup(name);
        }
    }
}
