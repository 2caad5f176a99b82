using System;
using System.Collections.Generic;
using System.Threading;
using SiteMonitoring;
using ThreadRunners;
using Logger = EnterpriseDT.Util.Debug.Logger;
namespace ServerMonitoring
{
 // This class manages and runs a thread that closes the five second data slot for each site.
 internal class ServerMonitor : ThreadRunner
 {
 private static readonly Logger log = Logger.GetLogger("ServerMonitor");
 private readonly List<SiteMonitor> monitors = new List<SiteMonitor>();
 private DateTime lastUpdate;
 private readonly EnterpriseDT.Util.Debug.ILogTag logTag;
 private readonly AutoResetEvent wakeEvent = new AutoResetEvent(true);
 
 public ServerMonitor(EnterpriseDT.Util.Debug.ILogTag logTag) : base("ServerMonitor")
 {
 this.logTag = logTag;
 }
 
 // Add a site to the list to monitor
 public void AddMonitor(SiteMonitor monitor)
 {
 lock (monitors)
 {
 log.Debug("Adding monitor for site {0}", monitor.SiteID);
 monitors.Add(monitor);
 }
 }
 
 // Remove a site from the list to be monitored
 public void RemoveMonitor(SiteMonitor monitor)
 {
 lock (monitors)
 {
 log.Debug("Removing monitor for site {0}", monitor.SiteID);
 monitors.Remove(monitor);
 }
 }
 
 // Start the thread
 internal void Start()
 {
 StartThread(Run);
 }
 
 // Stop the thread
 internal override void StopThread()
 {
 base.StopThread();
 wakeEvent.Set();
 }
 
 // The thread method.
 private void Run()
 {
 try
 {
 Logger.SetTag(logTag);
 // Loop until the thread is stopped via the StopThread() method.
 while (IsStarted())
 {
 // Wait for 5 seconds.  This event will be triggered if StopThread() is called.
 wakeEvent.WaitOne(5000, false);
 // If the thread has been stopped, exit.
 if (!IsStarted())
 {
 break;
 }
 // Process the data for the past interval.
 lastUpdate = DateTime.Now;
 lock (monitors)
 {
 foreach (var monitor in monitors)
 {
 monitor.RollWindow(lastUpdate);
 }
 }
 }
 }
 catch (Exception ex)
 {
 log.Error(ex);
 }
 log.Debug("Server monitor exiting");
 Logger.ClearTag();
 }
 }
}
