/*
 * Tests the lock helpers on real threads: a monitor that detects a lock-order deadlock and throws
 * instead of waiting, its reentrancy and owner checks, a named mutex shared by two instances, a
 * wrapper that tags its errors, and a watchdog that reports a thread that stops responding. Reset
 * events and joins set the order of the threads so each case happens at a known point. The
 * constructor puts Settings into multithread mode before every test.
 */
using System;
using System.Threading;
using BRITEVEX.Core;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests.Core
{
    public class LockTests
    {
        public LockTests() { Settings.SetMultithreadMode(); }

        [Fact]
        public void DdMonitorReportsTheDeadlockInsteadOfHanging()
        {
            object a = new object(), b = new object();
            var bTaken = new ManualResetEvent(false);
            Exception caught = null;
            // The other thread takes b, signals, waits until the main thread is queued on b, and
            // then asks for a, which main holds; this closes the cycle, and the monitor throws on
            // this thread.
            var other = new Thread(() =>
            {
                using (DdMonitor.Lock(b))
                {
                    bTaken.Set();
                    while (DdMonitor.GetWaitingThreads(b).Count == 0) { Thread.Sleep(5); }
                    try { using (DdMonitor.Lock(a)) { } }
                    catch (Exception e) { caught = e; }
                }
            }) { Name = "other" };

            using (DdMonitor.Lock(a))
            {
                other.Start();
                bTaken.WaitOne();
                // Main gets b once the other thread's using block releases it after the exception.
                using (DdMonitor.Lock(b)) { Assert.True(DdMonitor.IsLockedByCurrentThread(b)); }
            }
            other.Join();

            var report = Assert.IsType<SynchronizationLockException>(caught).Message;
            Assert.Contains("try to lock", report);
            Assert.Contains("holding object", report);
            // After main leaves its using block, a has no owner.
            Assert.Null(DdMonitor.GetOwningThread(a));
        }

        [Fact]
        public void DdMonitorIsReentrantAndRejectsForeignExit()
        {
            var obj = new object();
            using (DdMonitor.Lock(obj))
            {
                // Locking the same object again on the owning thread succeeds.
                using (DdMonitor.Lock(obj)) { }
                Assert.True(DdMonitor.IsLockedByCurrentThread(obj));
                Assert.Same(Thread.CurrentThread, DdMonitor.GetOwningThread(obj));
            }
            Assert.False(DdMonitor.IsLockedByCurrentThread(obj));
            Assert.Throws<SynchronizationLockException>(() => DdMonitor.Exit(obj));

            var held = new ManualResetEvent(false);
            var release = new ManualResetEvent(false);
            var holder = new Thread(() => { using (DdMonitor.Lock(obj)) { held.Set(); release.WaitOne(); } });
            holder.Start();
            held.WaitOne();
            // While another thread holds obj, a 50 ms lock attempt throws and TryLockAndExecute
            // returns false.
            Assert.Throws<SynchronizationLockException>(() => DdMonitor.Lock(obj, 50));
            Assert.False(DdMonitor.TryLockAndExecute(obj, () => { }));
            release.Set();
            holder.Join();
        }

        [Fact]
        public void SafeMutexTimesOutWhileHeldElsewhere()
        {
            var name = "core-mutex-" + Guid.NewGuid().ToString("N");
            var mutex = new SafeMutex(name);
            mutex.Lock(1000);
            Exception timeout = null;
            var other = new Thread(() =>
            {
                // A second instance with the same name on another thread can't get the mutex held
                // by the first, and it times out after 100 ms with the name in its message.
                using (var second = new SafeMutex(name))
                {
                    try { second.Lock(100); } catch (Exception e) { timeout = e; }
                }
            });
            other.Start();
            other.Join();
            Assert.Contains(name, timeout.Message);

            // The first release succeeds and the second reports false.
            Assert.True(mutex.Release());
            Assert.False(mutex.Release());
            mutex.Dispose();
        }

        [Fact]
        public void LockWrapperTagsItsErrors()
        {
            var obj = new object();
            using (LockWrapper.Lock(obj, "inventory")) { Assert.True(Monitor.IsEntered(obj)); }
            Assert.False(Monitor.IsEntered(obj));
            Assert.Equal("inventory (1).", Assert.ThrowsAny<Exception>(() => LockWrapper.Lock(null, "inventory")).Message);
        }

        [Fact]
        public void ResponseControllerReportsAStalledThread()
        {
            // A 300 ms limit with RaiseException off reports only through the event.
            var watchdog = new ThreadResponseController(300) { RaiseException = false };
            var reports = 0;
            string message = null;
            watchdog.EventResponseTimeout += (Thread thread, string text) => { reports++; message = text; };

            watchdog.Init();
            watchdog.SetState("loading");
            // 1.5 s without a Response is several limits long and must produce at least one report
            // carrying the last state.
            Thread.Sleep(1500);
            watchdog.DeInit();

            Assert.True(reports >= 1);
            Assert.Contains("user last state[loading]", message);
        }

        [Fact]
        public void ResponseControllerStaysQuietWhileTheThreadResponds()
        {
            var watchdog = new ThreadResponseController(800) { RaiseException = false };
            var reports = 0;
            watchdog.EventResponseTimeout += (Thread thread, string text) => reports++;

            watchdog.Init();
            // A Response every 200 ms stays under the 800 ms limit, and the pause then covers a
            // 1.2 s sleep that would otherwise exceed it.
            for (var i = 0; i < 8; i++) { watchdog.Response("tick"); Thread.Sleep(200); }
            watchdog.Pause(true);
            Thread.Sleep(1200);
            watchdog.DeInit();

            Assert.Equal(0, reports);
        }
    }
}
