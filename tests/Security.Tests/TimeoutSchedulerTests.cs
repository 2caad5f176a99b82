/*
 * Runs a TimeoutScheduler on its own thread. It checks that due tasks run in order of their
 * delays, that a task removed by name never runs, and that a throwing task does not stop later
 * ones.
 */
using System.Threading;
using EnterpriseDT.Util.Debug;
using Scheduling;
using Xunit;

namespace Security.Tests
{
    public class TimeoutSchedulerTests
    {
        [Fact]
        public void RunsDueTasksInOrderAndNotRemovedOnes()
        {
            var scheduler = new TimeoutScheduler(new LogTag("Test"));
            scheduler.StartThread();
            var ran = new System.Collections.Concurrent.ConcurrentQueue<string>();
            var done = new ManualResetEvent(false);
            scheduler.AddTask(300, "late", () => { ran.Enqueue("late"); done.Set(); });
            scheduler.AddTask(100, "idle", () => ran.Enqueue("idle"));
            scheduler.AddTask(150, "cancelled", () => ran.Enqueue("cancelled"));
            // This throws at 50 ms, before the 100 ms task. The "idle" entry showing up proves the
            // worker survived the exception.
            scheduler.AddTask(50, "throws", () => { throw new System.InvalidOperationException(); });
            scheduler.RemoveTasks("cancelled");
            // This task runs last, at 300 ms, so once it sets the event every earlier task has had
            // its turn.
            Assert.True(done.WaitOne(5000));
            scheduler.StopThread();
            scheduler.WaitForExit();
            Assert.Equal(new[] { "idle", "late" }, ran.ToArray());
        }
    }
}
