using System;
using System.Collections.Generic;
using System.Threading;
using EnterpriseDT.Net.FtpServer.Utility;
using ThreadRunners;
using Logger = EnterpriseDT.Util.Debug.Logger;
namespace Scheduling
{
 // Runs each added task once, on its own thread, when the task's timeout has passed; tasks are
 // kept under a key so that the owner can cancel them (an idle timeout that is reset, say).
 internal class TimeoutScheduler : ThreadRunner
 {
 private static readonly Logger log = Logger.GetLogger("TimeoutScheduler");
 private readonly List<ScheduledTask> tasks = new List<ScheduledTask>();
 private readonly EnterpriseDT.Util.Debug.ILogTag logTag;
 private readonly AutoResetEvent wakeEvent = new AutoResetEvent(false);
 
 public TimeoutScheduler(EnterpriseDT.Util.Debug.ILogTag logTag) : base("TimeoutScheduler")
 {
 this.logTag = logTag;
 }
 
 // Start the thread
 internal void StartThread()
 {
 StartThread(Run);
 }
 
 // Stop the thread
 internal override void StopThread()
 {
 base.StopThread();
 wakeEvent.Set();
 }
 
 // Run the task under the given key once the timeout (in milliseconds) has passed.
 internal void AddTask(int timeout, string key, Runner task)
 {
 lock (tasks)
 {
 tasks.Add(new ScheduledTask(DateTime.UtcNow.AddMilliseconds(timeout), key, task));
 }
 wakeEvent.Set();
 }
 
 // Cancel all the tasks that have not yet run under the given key.
 internal void RemoveTasks(string key)
 {
 lock (tasks)
 {
 tasks.RemoveAll(t => t.Key == key);
 }
 }
 
 // The thread method.
 private void Run()
 {
 Logger.SetTag(logTag);
 while (IsStarted())
 {
 var due = new List<ScheduledTask>();
 var wait = Timeout.Infinite;
 lock (tasks)
 {
 var now = DateTime.UtcNow;
 foreach (var task in tasks)
 {
 if (task.DueTime <= now)
 due.Add(task);
 else
 {
 var millis = (int) Math.Ceiling((task.DueTime - now).TotalMilliseconds);
 wait = wait == Timeout.Infinite ? millis : Math.Min(wait, millis);
 }
 }
 tasks.RemoveAll(due.Contains);
 }
 due.Sort((a, b) => a.DueTime.CompareTo(b.DueTime));
 foreach (var task in due)
 {
 try
 {
 task.Task();
 }
 catch (Exception ex)
 {
 log.Error("Timeout task " + task.Key + " failed", ex);
 }
 }
 if (due.Count == 0)
 wakeEvent.WaitOne(wait, false);
 }
 log.Debug("Timeout scheduler exiting");
 Logger.ClearTag();
 }
 
 private class ScheduledTask
 {
 internal readonly DateTime DueTime;
 internal readonly string Key;
 internal readonly Runner Task;
 
 internal ScheduledTask(DateTime dueTime, string key, Runner task)
 {
 DueTime = dueTime;
 Key = key;
 Task = task;
 }
 }
 }
}
