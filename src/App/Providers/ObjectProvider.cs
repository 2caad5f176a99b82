/*
 * Adapts an ObjectInvoker delegate to IObjectProvider: GetObject forwards the name to the delegate
 * and returns its result unchanged.
 */
namespace App.Providers
{
    using EnterpriseDT.Net.FtpServer.Core;
    using hHEVMOemB72hUFakdaF;
    using System.Runtime.CompilerServices;

    internal class ObjectProvider : IObjectProvider
    {
        private hHEVMOemB72hUFakdaF.ObjectInvoker invoker;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectProvider(hHEVMOemB72hUFakdaF.ObjectInvoker objectInvoker)
        {
            this.invoker = objectInvoker;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetObject(string name)
        {
            // Nothing is cached, so each call invokes the delegate again.
            return this.invoker(name);
        }
    }
}
