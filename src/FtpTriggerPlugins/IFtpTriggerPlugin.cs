/*
 * Defines a disposable plugin that receives trigger events through OnTriggerEvent.
 */
using System;
using EnterpriseDT.Net.FtpServer.Core;
using EnterpriseDT.Net.FtpServer.Trigger;
namespace FtpTriggerPlugins
{
    internal interface IFtpTriggerPlugin : IPlugIn, IDisposable
    {
        void OnTriggerEvent(TriggerEvent triggerEvent);
    }
}
