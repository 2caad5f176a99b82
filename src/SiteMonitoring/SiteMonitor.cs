using System;
using System.Collections.Generic;
using EnterpriseDT.Net.FtpServer.Core;
namespace SiteMonitoring
{
 // This type manages the data for a single site.
 internal class SiteMonitor
 {
 private static readonly List<MonitorProtocol> protocols;
 
 private readonly Guid siteId;
 private readonly int[,,] history = new int[100, 9, (int) MonitorProtocol.COUNT];
 private readonly int[,] current = new int[9, (int) MonitorProtocol.COUNT];
 private int nextSlot;
 private DateTime lastUpdate;
 private int lastSlot = 99;
 private readonly object dataLock = new object();
 
 static SiteMonitor()
 {
 protocols = new List<MonitorProtocol>();
 foreach (MonitorProtocol protocol in Enum.GetValues(typeof (MonitorProtocol)))
 {
 if (protocol != MonitorProtocol.Any && protocol != MonitorProtocol.COUNT)
 {
 protocols.Add(protocol);
 }
 }
 }
 
 public Guid SiteID => siteId;
 
 internal SiteMonitor(Guid siteId)
 {
 this.siteId = siteId;
 }
 
 // Save off the accumulated data.
 internal void RollWindow(DateTime time)
 {
 lock (dataLock)
 {
 lastUpdate = time;
 for (var i = 0; i < 9; ++i)
 {
 for (var j = 0; j < (int) MonitorProtocol.COUNT; ++j)
 {
 history[nextSlot, i, j] = current[i, j];
 current[i, j] = 0;
 }
 }
 lastSlot = nextSlot;
 nextSlot = (nextSlot + 1)%100;
 }
 }
 
 // Increment the data counter for the specified counter and protocol.
 public void Increment(MonitorCounter counter, MonitorProtocol protocol)
 {
 Add(counter, protocol, 1);
 }
 
 // Increment the specified data counter for the protocol by the specified amount.
 public void Add(MonitorCounter counter, MonitorProtocol protocol, int amount)
 {
 lock (dataLock)
 {
 current[(int) counter, (int) protocol] += amount;
 }
 }
 
 // Get the accumulated data since the given time, at most the past 100 intervals.
 public MonitorData GetMonitorData(DateTime since, MonitorSpec[] specs)
 {
 lock (dataLock)
 {
 var data = new Dictionary<int, int[]>();
 var now = DateTime.Now;
 
 // Number of five second slots since the given time.
 var num = (now - since).TotalMilliseconds/5000.0;
 // Don't loop for more than 100 intervals.
 if (num > 100.0)
 {
 num = 100.0;
 }
 for (var i = 0; i < num; ++i)
 {
 var num2 = lastSlot - (int) num + i;
 if (num2 < 0)
 {
 num2 += 100;
 }
 var array = new int[specs.Length];
 for (var j = 0; j < specs.Length; ++j)
 {
 var protocol = specs[j].Protocol;
 if (protocol != MonitorProtocol.Any)
 {
 array[j] = history[num2, (int) specs[j].Counter, (int) protocol];
 }
 else
 {
 array[j] = 0;
 foreach (var p in protocols)
 {
 array[j] += history[num2, (int) specs[j].Counter, (int) p];
 }
 }
 }
 data[-((int) num - i)*5000] = array;
 }
 var monitorData = new MonitorData(lastUpdate);
 monitorData.AddData(siteId, specs, data);
 return monitorData;
 }
 }
 }
}
